namespace XprJobsModule.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("XprJobsModule.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap InfoImageToolTip {
            get {
                object obj = ResourceManager.GetObject("InfoImageToolTip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Необходимо внести изменения без переходов на другие вкладки, чтобы они отразились в карте используемого инструмента (Compensations Table.CNC)!&lt;br&gt;Подтвердите вариант internal файла.
        /// </summary>
        internal static string StaticStrings_AcceptChangesMessage {
            get {
                return ResourceManager.GetString("StaticStrings_AcceptChangesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Все, связанное с изменением параметров установки параметров для технологии (вкладка Process)!&lt;br&gt;Произошла непредвиденная ошибка:{0}...
        /// </summary>
        internal static string StaticStrings_ExceptionMessage {
            get {
                return ResourceManager.GetString("StaticStrings_ExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на (Все)..
        /// </summary>
        internal static string StaticStrings_FullMaterialSet {
            get {
                return ResourceManager.GetString("StaticStrings_FullMaterialSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не определено.
        /// </summary>
        internal static string StaticStrings_FullProcessSet {
            get {
                return ResourceManager.GetString("StaticStrings_FullProcessSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на (Все).
        /// </summary>
        internal static string StaticStrings_FullThicknessRange {
            get {
                return ResourceManager.GetString("StaticStrings_FullThicknessRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создание новой записи невозможно,  если фильтры загрузки установлены на конкретный материал и/или технологию и/или толщину. Для создания записи установите фильтры на (Все)!.
        /// </summary>
        internal static string StaticStrings_ImpossibleAddNewRecord {
            get {
                return ResourceManager.GetString("StaticStrings_ImpossibleAddNewRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки успешно замаплены.
        /// </summary>
        internal static string StaticStrings_SuccessfullyMapping {
            get {
                return ResourceManager.GetString("StaticStrings_SuccessfullyMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перепроверьте настройки и сохраните данные, т.к. некоторые данные не переданы!.
        /// </summary>
        internal static string StaticStrings_UnknownMapping {
            get {
                return ResourceManager.GetString("StaticStrings_UnknownMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Маппинг установлен.
        /// </summary>
        internal static string StaticStrings_UnnecessaryMapping {
            get {
                return ResourceManager.GetString("StaticStrings_UnnecessaryMapping", resourceCulture);
            }
        }
    }
}
