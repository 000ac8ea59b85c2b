/*
 * Loads procedures and their parts from XML and keeps them in typed lists. A ProcedureItem reads
 * its idle value, amount setting, keyword, relevance variants, Triggers/Trigger children as
 * TriggerItem, Dependences/Dependence children as DependItem and an optional script. It compiles
 * that script in memory as C# whenever non-empty source is read, copied or assigned. Each
 * DependItem looks up the Parameter element with its Reference in the same document to decide
 * whether its value is kept as a string, an int or a double. Parameter and dependence references
 * and procedure keywords are upper-cased, so the string indexers of ParameterList, DependList and
 * ProcedureList, which upper-case their key, can match them, and the two comparers sort by those
 * keys ignoring case. Copy constructors rebuild item lists and relevance lists but share
 * IdlePerAmount instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace PelmeTix
{
    /// <summary>
    /// A trigger carries its own idle value, an optional keyword and an IdlePerAmount setting;
    /// ProcedureItem holds these in its Triggers list.
    /// </summary>
    public class TriggerItem
    {
        protected double m_Idle;
        protected string m_Keyword;
        protected IdlePerAmount m_IdlePerAmount;

        public TriggerItem()
        {
            this.m_Idle = 0.0;
            this.m_Keyword = null;
            this.m_IdlePerAmount = new IdlePerAmount();
        }

        /// <summary>
        /// The copy gets the same IdlePerAmount instance, not a new one, so changing the amount
        /// setting through either trigger changes both; ProcedureItem's copy constructor uses this
        /// constructor for every trigger.
        /// </summary>
        public TriggerItem(TriggerItem trigger)
        {
            this.m_Idle = trigger.Idle;
            this.m_Keyword = trigger.Keyword;
            this.m_IdlePerAmount = trigger.m_IdlePerAmount;
        }

        /// <summary>
        /// Reads idle and keyword from attributes and IdlePerAmount from a child element. A missing
        /// IdlePerAmount yields a disabled one, and the keyword keeps its stored case, unlike the
        /// Keyword setter, which upper-cases.
        /// </summary>
        public TriggerItem(XmlNode xmlTrigger)
        {
            this.m_Idle = 0.0;

            // Idle is an attribute here, while ProcedureItem reads it from a child element; "1.5"
            // gives 1.5, and "abc" leaves 0.
            XmlNode xmlIdle = xmlTrigger.SelectSingleNode("@idle");
            if (xmlIdle != null)
            {
                double idle = 0.0;
                if (double.TryParse(xmlIdle.InnerText, NumberStyles.Number, CultureInfo.InvariantCulture, out idle))
                    this.m_Idle = idle;
            }

            XmlNode xmlIdlePerAmount = xmlTrigger.SelectSingleNode("IdlePerAmount");
            this.m_IdlePerAmount = (xmlIdlePerAmount != null) ? new IdlePerAmount(xmlIdlePerAmount) : new IdlePerAmount();

            XmlNode xmlKeyword = xmlTrigger.SelectSingleNode("@keyword");
            this.m_Keyword = (xmlKeyword != null) ? xmlKeyword.InnerText : null;
        }

        #region Interface

        public double Idle
        {
            get
            {
                return this.m_Idle;
            }
            set
            {
                this.m_Idle = value;
            }
        }

        /// <summary>
        /// Assigning stores the given instance itself, so it may end up shared with another item.
        /// </summary>
        public IdlePerAmount IdlePerAmount
        {
            get
            {
                return this.m_IdlePerAmount;
            }
            set
            {
                this.m_IdlePerAmount = value;
            }
        }

        /// <summary>
        /// Formats with three decimals and ignores text that does not parse, keeping the old idle.
        /// </summary>
        public string IdleAsString
        {
            get
            {
                return this.m_Idle.ToString("#0.000", CultureInfo.InvariantCulture);
            }
            set
            {
                double idle = 0.0;
                if (double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out idle))
                    this.m_Idle = idle;
            }
        }

        public string Keyword
        {
            get
            {
                return this.m_Keyword;
            }
            // Upper-cases the value, so a null value throws.
            set
            {
                this.m_Keyword = value.ToUpper();
            }
        }

        #endregion
    }

    /// <summary>
    /// Typed view over ArrayList; the getter returns null for an element that is not a TriggerItem
    /// instead of throwing.
    /// </summary>
    public class TriggerList : ArrayList
    {
        #region Interface

        public new TriggerItem this[int index]
        {
            get
            {
                return base[index] as TriggerItem;
            }
            set
            {
                base[index] = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Describes how a procedure depends on a parameter: an action (ignore, update or assign), the
    /// parameter Reference, and a value that is null or a string, int or double after loading.
    /// </summary>
    public class DependItem
    {
        protected DependEnum m_Type;
        protected object m_Value;
        protected string m_Reference;

        public DependItem()
        {
            this.m_Type = DependEnum.Ignore;
            this.m_Value = null;
            this.m_Reference = null;
        }

        /// <summary>
        /// Copies the three fields as they are; Value refers to the same object as in the source.
        /// </summary>
        public DependItem(DependItem depend)
        {
            this.m_Type = depend.Type;
            this.m_Value = depend.Value;
            this.m_Reference = depend.Reference;
        }

        /// <summary>
        /// An unknown or missing type attribute leaves Ignore; type names match case-sensitively,
        /// so "Update" stays Ignore.
        /// </summary>
        public DependItem(XmlNode xmlDepend)
        {
            this.m_Type = DependEnum.Ignore;
            XmlNode xmlType = xmlDepend.SelectSingleNode("@type");
            if (xmlType != null)
            {
                switch (xmlType.InnerText)
                {
                    case "ignore":
                        this.m_Type = DependEnum.Ignore;
                        break;
                    case "update":
                        this.m_Type = DependEnum.Update;
                        break;
                    case "assign":
                        this.m_Type = DependEnum.Assign;
                        break;
                    default:
                        break;
                }
            }

            this.m_Value = null; m_Reference = null;

            // Reference is read before the value because the value's type is found through it.
            XmlNode xmlReference = xmlDepend.SelectSingleNode("Reference");
            if (xmlReference != null)
                this.m_Reference = xmlReference.InnerText.ToUpper();

            XmlNode xmlValue = xmlDepend.SelectSingleNode("@value");
            if (xmlValue != null)
            {
                string parametertype = null;
                XmlNode xmlParameterType = null;
                // Parameters upper-case their Reference on load, so the match ignores its case; a
                // reference without a parameter leaves the type unknown.
                if (this.m_Reference != null)
                    xmlParameterType = xmlDepend.OwnerDocument.SelectSingleNode("//Parameter[translate(Reference, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ')='" + this.m_Reference + "']/Type");
                if (xmlParameterType != null)
                    parametertype = xmlParameterType.InnerText;
                // Chooses the value type from the referenced parameter's Type text. "StringValue"
                // keeps the raw text, "NumberValue" parses an int, and anything else, including no
                // parameter found, parses a double; a failed parse leaves Value null. For example,
                // value "3" gives int 3 under NumberValue but 3.0 under Length.
                switch (parametertype)
                {
                    case "StringValue":
                        // The raw attribute text is kept, with no trimming or case change.
                        this.m_Value = xmlValue.InnerText;
                        break;
                    case "NumberValue":
                        {
                            this.m_Value = null;
                            int value = 0;
                            if (int.TryParse(xmlValue.InnerText, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                                this.m_Value = value;
                            break;
                        }
                    default:
                        {
                            this.m_Value = null;
                            double value = 0.0;
                            if (double.TryParse(xmlValue.InnerText, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                                this.m_Value = value;
                            break;
                        }
                }
            }
        }

        #region Interface

        public DependEnum Type
        {
            get
            {
                return this.m_Type;
            }
            set
            {
                this.m_Type = value;
            }
        }

        /// <summary>
        /// The getter writes the lower-case names the XML uses. The setter matches them exactly and
        /// falls back to Ignore for any other text, so only these three names survive a round trip.
        /// </summary>
        public string TypeAsString
        {
            get
            {
                switch (this.m_Type)
                {
                    case DependEnum.Ignore:
                        return "ignore";
                    case DependEnum.Update:
                        return "update";
                    case DependEnum.Assign:
                        return "assign";
                    default:
                        return "";
                }
            }
            set
            {
                this.m_Type = DependEnum.Ignore;
                switch (value)
                {
                    case "ignore":
                        this.m_Type = DependEnum.Ignore;
                        break;
                    case "update":
                        this.m_Type = DependEnum.Update;
                        break;
                    case "assign":
                        this.m_Type = DependEnum.Assign;
                        break;
                    default:
                        break;
                }
            }
        }

        public string Reference
        {
            get
            {
                return this.m_Reference;
            }
            set
            {
                // Stored upper-case so the string indexer of DependList, which upper-cases its
                // key, can find it; a null value throws here.
                this.m_Reference = value.ToUpper();
            }
        }

        public object Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
            }
        }

        /// <summary>
        /// Formats by runtime type. Null stays null, a string is returned as is, an int uses "#0",
        /// and anything else is unboxed as a double with three decimals, which throws if Value
        /// holds some other type.
        /// </summary>
        public string ValueAsString
        {
            get
            {
                if (this.m_Value == null)
                    return null;

                if (this.m_Value is string)
                    return (string)this.m_Value;

                if (this.m_Value is int)
                    return ((int)this.m_Value).ToString("#0", CultureInfo.InvariantCulture);

                return ((double)this.m_Value).ToString("#0.000", CultureInfo.InvariantCulture);
            }
        }

        #endregion
    }

    /// <summary>
    /// Typed list of dependences, reachable by position or by parameter reference.
    /// </summary>
    public class DependList : ArrayList
    {
        #region Interface

        public new DependItem this[int index]
        {
            get
            {
                return base[index] as DependItem;
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// Returns the first dependence whose stored Reference equals the key upper-cased, or null
        /// if none; for example, "speed" finds "SPEED". A null key throws.
        /// </summary>
        public DependItem this[string index]
        {
            get
            {
                foreach (DependItem depend in this)
                {
                    if (depend.Reference == index.ToUpper())
                        return depend;
                }
                return null;
            }
        }

        #endregion
    }

    /// <summary>
    /// Describes a parameter: its keyword, reference, relevance variants and a unit type, whose
    /// Type element DependItem consults when reading values. Ancestor is stored untyped and is null
    /// after loading from XML.
    /// </summary>
    public class ParameterItem
    {
        protected object m_Ancestor;
        protected string m_Keyword;
        protected string m_Reference;
        protected string m_Relevance;
        protected SortedList m_Relevances;
        protected ParameterEnum m_Type;

        public ParameterItem()
        {
            this.m_Ancestor = null;
            this.m_Keyword = this.m_Reference = this.m_Relevance = null;
            // A default parameter starts as StringValue with an empty relevance list, while one
            // read from XML without a Type element starts as DoubleValue.
            this.m_Relevances = new SortedList();
            this.m_Type = ParameterEnum.StringValue;
        }

        /// <summary>
        /// Relevances are copied into a new SortedList, so adding or removing entries in the copy
        /// leaves the source alone; the entry values themselves are shared.
        /// </summary>
        public ParameterItem(ParameterItem parameter)
        {
            this.m_Keyword = parameter.Keyword;
            this.m_Ancestor = parameter.m_Ancestor;
            this.m_Reference = parameter.Reference;
            this.m_Relevance = parameter.Relevance;
            if (parameter.Relevances != null)
            {
                this.m_Relevances = new SortedList();
                foreach (DictionaryEntry entry in parameter.Relevances)
                {
                    this.m_Relevances.Add(entry.Key, entry.Value);
                }
            }
            else
            {
                this.m_Relevances = null;
            }
            this.m_Type = parameter.Type;
        }

        /// <summary>
        /// Keyword and Reference are upper-cased on load so the string indexers, which upper-case
        /// their key, match them.
        /// </summary>
        public ParameterItem(Library library, XmlNode xmlParameter)
        {
            this.m_Ancestor = null;

            XmlNode xmlKeyword = xmlParameter.SelectSingleNode("Keyword");
            this.m_Keyword = (xmlKeyword != null) ? xmlKeyword.InnerText.ToUpper() : null;

            XmlNode xmlReference = xmlParameter.SelectSingleNode("Reference");
            this.m_Reference = (xmlReference != null) ? xmlReference.InnerText.ToUpper() : null;

            this.m_Relevances = new SortedList();
            // The fresh Relevances list is handed to the library helper together with all
            // Relevance elements, and the helper's return value becomes Relevance.
            XmlNodeList xmlRelevances = xmlParameter.SelectNodes("Relevance");
            this.m_Relevance = library.GetVariantFromXmlList(xmlRelevances, this.m_Relevances);

            // Type defaults to DoubleValue when the element is missing or its text is not one of
            // the names below; several units accept two spellings, such as AnglePerSecond and
            // AngleRate.
            this.m_Type = ParameterEnum.DoubleValue;
            XmlNode xmlType = xmlParameter.SelectSingleNode("Type");
            if (xmlType != null)
            {
                switch (xmlType.InnerText)
                {
                    case "Angle":
                        this.m_Type = ParameterEnum.Angle;
                        break;
                    case "AnglePerSecond":
                    case "AngleRate":
                        this.m_Type = ParameterEnum.AngleRate;
                        break;
                    case "Length":
                        this.m_Type = ParameterEnum.Length;
                        break;
                    case "LengthPerSecond":
                    case "LengthRate":
                        this.m_Type = ParameterEnum.LengthRate;
                        break;
                    case "LengthPerSquareSecond":
                    case "LengthAcceleration":
                        this.m_Type = ParameterEnum.LengthAcceleration;
                        break;
                    case "StringValue":
                        this.m_Type = ParameterEnum.StringValue;
                        break;
                    case "NumberValue":
                        this.m_Type = ParameterEnum.NumberValue;
                        break;
                    case "DoubleValue":
                        this.m_Type = ParameterEnum.DoubleValue;
                        break;
                    case "Duration":
                    case "Time":
                        this.m_Type = ParameterEnum.Time;
                        break;
                    case "Height":
                        this.m_Type = ParameterEnum.Height;
                        break;
                    case "HeightPerSecond":
                    case "HeightRate":
                        this.m_Type = ParameterEnum.HeightRate;
                        break;
                }
            }
        }

        #region Interface

        public ParameterEnum Type
        {
            get
            {
                return this.m_Type;
            }
            set
            {
                this.m_Type = value;
            }
        }

        /// <summary>
        /// The getter writes the second spelling of each alias pair, so setting "LengthPerSecond"
        /// reads back as "LengthRate". The setter mirrors the XML parsing, including the
        /// DoubleValue fallback.
        /// </summary>
        public string TypeAsString
        {
            get
            {
                switch (this.m_Type)
                {
                    case ParameterEnum.Angle:
                        return "Angle";
                    case ParameterEnum.AngleRate:
                        return "AngleRate";
                    case ParameterEnum.Length:
                        return "Length";
                    case ParameterEnum.LengthRate:
                        return "LengthRate";
                    case ParameterEnum.LengthAcceleration:
                        return "LengthAcceleration";
                    case ParameterEnum.StringValue:
                        return "StringValue";
                    case ParameterEnum.NumberValue:
                        return "NumberValue";
                    case ParameterEnum.DoubleValue:
                        return "DoubleValue";
                    case ParameterEnum.Time:
                        return "Time";
                    case ParameterEnum.Height:
                        return "Height";
                    case ParameterEnum.HeightRate:
                        return "HeightRate";
                    default:
                        return "";
                }
            }
            set
            {
                this.m_Type = ParameterEnum.DoubleValue;
                switch (value)
                {
                    case "Angle":
                        this.m_Type = ParameterEnum.Angle;
                        break;
                    case "AnglePerSecond":
                    case "AngleRate":
                        this.m_Type = ParameterEnum.AngleRate;
                        break;
                    case "Length":
                        this.m_Type = ParameterEnum.Length;
                        break;
                    case "LengthPerSecond":
                    case "LengthRate":
                        this.m_Type = ParameterEnum.LengthRate;
                        break;
                    case "LengthPerSquareSecond":
                    case "LengthAcceleration":
                        this.m_Type = ParameterEnum.LengthAcceleration;
                        break;
                    case "StringValue":
                        this.m_Type = ParameterEnum.StringValue;
                        break;
                    case "NumberValue":
                        this.m_Type = ParameterEnum.NumberValue;
                        break;
                    case "DoubleValue":
                        this.m_Type = ParameterEnum.DoubleValue;
                        break;
                    case "Duration":
                    case "Time":
                        this.m_Type = ParameterEnum.Time;
                        break;
                    case "Height":
                        this.m_Type = ParameterEnum.Height;
                        break;
                    case "HeightPerSecond":
                    case "HeightRate":
                        this.m_Type = ParameterEnum.HeightRate;
                        break;
                    default:
                        break;
                }
            }
        }

        public string Keyword
        {
            get
            {
                return this.m_Keyword;
            }
            // Stored as given, not upper-cased as on load, so a lower-case keyword set here keeps
            // its case.
            set
            {
                this.m_Keyword = value;
            }
        }

        public object Ancestor
        {
            get
            {
                return this.m_Ancestor;
            }
            set
            {
                this.m_Ancestor = value;
            }
        }

        public string Reference
        {
            get
            {
                return this.m_Reference;
            }
            set
            {
                // Upper-cased so ParameterList's string indexer finds it; a null value throws.
                this.m_Reference = value.ToUpper();
            }
        }

        public string Relevance
        {
            get
            {
                return this.m_Relevance;
            }
            set
            {
                this.m_Relevance = value;
            }
        }

        /// <summary>
        /// Only a getter exists, but the returned list can be changed, and such changes affect this
        /// parameter directly.
        /// </summary>
        public SortedList Relevances
        {
            get
            {
                return this.m_Relevances;
            }
        }

        #endregion
    }

    /// <summary>
    /// Orders parameters by Reference ignoring case, so sorting puts "ALT" before "SPEED"; if
    /// either argument is not a ParameterItem, it compares the two arguments directly.
    /// </summary>
    public class ParameterItemComparer : IComparer
    {
        #region IComparer Members

        int System.Collections.IComparer.Compare(object x, object y)
        {
            ParameterItem itemA = x as ParameterItem;
            ParameterItem itemB = y as ParameterItem;

            if (itemA == null || itemB == null)
                return new CaseInsensitiveComparer().Compare(x, y);

            return new CaseInsensitiveComparer().Compare(itemA.Reference, itemB.Reference);
        }

        #endregion
    }

    /// <summary>
    /// Typed list of parameters, searchable by position or by reference.
    /// </summary>
    public class ParameterList : ArrayList
    {
        #region Interface

        public new ParameterItem this[int index]
        {
            get
            {
                return base[index] as ParameterItem;
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// Searches in order for the first parameter whose Reference equals the key upper-cased;
        /// returns null if none.
        /// </summary>
        public ParameterItem this[string index]
        {
            get
            {
                foreach (ParameterItem parameter in this)
                {
                    if (parameter.Reference == index.ToUpper())
                        return parameter;
                }
                return null;
            }
        }

        /// <summary>
        /// Puts source into every slot holding destination. ParameterItem overrides no Equals here,
        /// so matching is by instance, not by content. Returns true whether or not anything was
        /// replaced.
        /// </summary>
        public bool Replace(ParameterItem destination, ParameterItem source)
        {
            for (int index = 0; index < this.Count; index++)
            {
                if (this[index].Equals(destination))
                    this[index] = source;
            }
            return true;
        }

        #endregion
    }

    /// <summary>
    /// A procedure combines an idle value and amount setting, keyword and relevance variants,
    /// trigger and dependence lists, and an optional C# script with the name of a function in it.
    /// The script is compiled whenever its source is assigned or copied, and the results are kept
    /// for ScriptAssembly.
    /// </summary>
    public class ProcedureItem
    {
        protected object m_Ancestor;
        protected double m_Idle;
        protected IdlePerAmount m_IdlePerAmount;
        protected string m_Keyword;
        protected string m_Relevance;
        protected SortedList m_Relevances;
        protected TriggerList m_Triggers;
        protected DependList m_Depends;
        protected string m_ScriptSource;
        protected string m_ScriptFunction;
        /// <summary>
        /// Holds the last compile results, errors included; null when no script has been compiled.
        /// </summary>
        protected CompilerResults m_ScriptCompiler;

        public ProcedureItem()
        {
            this.m_Ancestor = null;
            this.m_Triggers = new TriggerList();
            this.m_Depends = new DependList();
            this.m_Idle = 0.0;
            this.m_IdlePerAmount = new IdlePerAmount();
            this.m_Keyword = this.m_Relevance = null;
            this.m_Relevances = new SortedList();
            this.m_ScriptSource = this.m_ScriptFunction = null;
            this.m_ScriptCompiler = null;
        }

        /// <summary>
        /// Triggers and dependences are copied item by item, and relevances into a new list. The
        /// IdlePerAmount instance, though, is shared with the source, and so is each trigger's. A
        /// non-null script source is compiled again, giving the copy its own assembly.
        /// </summary>
        public ProcedureItem(ProcedureItem procedure)
        {
            this.m_Idle = procedure.Idle;
            this.m_IdlePerAmount = procedure.IdlePerAmount;
            this.m_Ancestor = procedure.Ancestor;
            this.m_ScriptSource = procedure.ScriptSource;
            this.m_ScriptFunction = procedure.ScriptFunction;
            if (this.m_ScriptSource != null)
            {
                // Compiles the source as a C# library held in memory, referencing System.dll and
                // Statistics.Interface.dll from the application's startup folder; compile errors
                // are returned in the results rather than thrown.
                CodeDomProvider compiler = CodeDomProvider.CreateProvider("CSharp");
                CompilerParameters compilerparameters = new CompilerParameters();
                compilerparameters.ReferencedAssemblies.Add("System.dll");
                compilerparameters.ReferencedAssemblies.Add(Application.StartupPath + "/Statistics.Interface.dll");
                compilerparameters.GenerateInMemory = true;
                compilerparameters.GenerateExecutable = false;
                this.m_ScriptCompiler = compiler.CompileAssemblyFromSource(compilerparameters, m_ScriptSource);
            }
            else
            {
                this.m_ScriptCompiler = null;
            }
            this.m_Keyword = procedure.Keyword;
            this.m_Relevance = procedure.Relevance;
            if (procedure.Relevances != null)
            {
                this.m_Relevances = new SortedList();
                foreach (DictionaryEntry entry in procedure.Relevances)
                {
                    this.m_Relevances.Add(entry.Key, entry.Value);
                }
            }
            else
            {
                this.m_Relevances = null;
            }
            this.m_Triggers = new TriggerList();
            for (int index = 0; index < procedure.Triggers.Count; index++)
                this.m_Triggers.Add(new TriggerItem(procedure.Triggers[index]));
            this.m_Depends = new DependList();
            for (int index = 0; index < procedure.Depends.Count; index++)
                this.m_Depends.Add(new DependItem(procedure.Depends[index]));
        }

        /// <summary>
        /// Reads idle, the amount setting, keyword, relevance variants, every trigger and
        /// dependence child, and the Script element. Missing elements leave idle at 0, keyword and
        /// script null, a disabled amount setting and empty trigger and dependence lists.
        /// </summary>
        public ProcedureItem(Library library, XmlNode xmlProcedure)
        {
            this.m_Ancestor = null;

            this.m_Idle = 0.0;
            // Unlike triggers, the procedure reads Idle from a child element; missing or
            // unparsable text leaves 0.
            XmlNode xmlIdle = xmlProcedure.SelectSingleNode("Idle");
            if (xmlIdle != null)
            {
                double idle = 0.0;
                if (double.TryParse(xmlIdle.InnerText, NumberStyles.Number, CultureInfo.InvariantCulture, out idle))
                    this.m_Idle = idle;
            }
            XmlNode xmlIdlePerAmount = xmlProcedure.SelectSingleNode("IdlePerAmount");
            this.m_IdlePerAmount = (xmlIdlePerAmount != null) ? new IdlePerAmount(xmlIdlePerAmount) : new IdlePerAmount();

            XmlNode xmlKeyword = xmlProcedure.SelectSingleNode("Keyword");
            this.m_Keyword = (xmlKeyword != null) ? xmlKeyword.InnerText.ToUpper() : null;

            this.m_Relevances = new SortedList();
            XmlNodeList xmlRelevances = xmlProcedure.SelectNodes("Relevance");
            this.m_Relevance = library.GetVariantFromXmlList(xmlRelevances, this.m_Relevances);

            this.m_Triggers = new TriggerList();
            XmlNodeList xmlTriggers = xmlProcedure.SelectNodes("Triggers/Trigger");
            // Each dependence reads its value type from the Parameter elements of this same
            // document, so those must be present there for int or string values to come out.
            foreach (XmlNode xmlTrigger in xmlTriggers)
                this.m_Triggers.Add(new TriggerItem(xmlTrigger));
            this.m_Depends = new DependList();
            XmlNodeList xmlDepends = xmlProcedure.SelectNodes("Dependences/Dependence");
            foreach (XmlNode xmlDepend in xmlDepends)
                this.m_Depends.Add(new DependItem(xmlDepend));

            this.m_ScriptSource = null;
            this.m_ScriptFunction = null;
            this.m_ScriptCompiler = null;
            XmlNode xmlScript = xmlProcedure.SelectSingleNode("Script");
            if (xmlScript != null)
            {
                // Empty script text leaves the source null, so no compile happens and
                // ScriptAssembly returns null.
                if (xmlScript.InnerText != null)
                {
                    if (xmlScript.InnerText.Length > 0)
                    this.m_ScriptSource = xmlScript.InnerText;
                }
                // The function name comes from the script element's function attribute; an empty
                // attribute counts as absent.
                XmlNode xmlFunction = xmlScript.SelectSingleNode("@function");
                this.m_ScriptFunction = (xmlFunction != null) ? xmlFunction.InnerText : null;
                if (this.m_ScriptFunction != null)
                {
                    if (this.m_ScriptFunction.Length <= 0)
                        this.m_ScriptFunction = null;
                }
                // Compiles only when non-empty source was found, so an element holding just a
                // function attribute keeps a null compile result.
                if (this.m_ScriptSource != null && this.m_ScriptSource.Length > 0)
                {
                    CodeDomProvider compiler = CodeDomProvider.CreateProvider("CSharp");
                    CompilerParameters compilerparameters = new CompilerParameters();
                    compilerparameters.ReferencedAssemblies.Add("System.dll");
                    compilerparameters.ReferencedAssemblies.Add(Application.StartupPath + "/Statistics.Interface.dll");
                    compilerparameters.GenerateInMemory = true;
                    compilerparameters.GenerateExecutable = false;
                    this.m_ScriptCompiler = compiler.CompileAssemblyFromSource(compilerparameters, m_ScriptSource);
                }
                else
                {
                    this.m_ScriptCompiler = null;
                }
            }
        }

        #region Interface

        public double Idle
        {
            get
            {
                return this.m_Idle;
            }
            set
            {
                this.m_Idle = value;
            }
        }

        public IdlePerAmount IdlePerAmount
        {
            get
            {
                return this.m_IdlePerAmount;
            }
            set
            {
                this.m_IdlePerAmount = value;
            }
        }

        public string IdleAsString
        {
            get
            {
                return this.m_Idle.ToString("#0.000", CultureInfo.InvariantCulture);
            }
            set
            {
                double idle = 0.0;
                if (double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out idle))
                    this.m_Idle = idle;
            }
        }

        public object Ancestor
        {
            get
            {
                return this.m_Ancestor;
            }
            set
            {
                this.m_Ancestor = value;
            }
        }

        /// <summary>
        /// Null or empty text is ignored and keeps the current source and results. Any other text
        /// is compiled at once, so assigning a source with errors leaves ScriptAssembly null until
        /// a good source is set.
        /// </summary>
        public string ScriptSource
        {
            get
            {
                return this.m_ScriptSource;
            }
            set
            {
                if (value == null || value.Length <= 0)
                    return;
                this.m_ScriptSource = value;
                CodeDomProvider compiler = CodeDomProvider.CreateProvider("CSharp");
                CompilerParameters compilerparameters = new CompilerParameters();
                compilerparameters.ReferencedAssemblies.Add("System.dll");
                compilerparameters.ReferencedAssemblies.Add(Application.StartupPath + "/Statistics.Interface.dll");
                compilerparameters.GenerateInMemory = true;
                compilerparameters.GenerateExecutable = false;
                this.m_ScriptCompiler = compiler.CompileAssemblyFromSource(compilerparameters, m_ScriptSource);
            }
        }

        /// <summary>
        /// Stored as given; setting it does not recompile.
        /// </summary>
        public string ScriptFunction
        {
            get
            {
                return this.m_ScriptFunction;
            }
            set
            {
                this.m_ScriptFunction = value;
            }
        }

        /// <summary>
        /// Exposes the raw compile results, including the error list, or null when no script was
        /// compiled.
        /// </summary>
        public CompilerResults ScriptCompiler
        {
            get
            {
                return this.m_ScriptCompiler;
            }
        }

        /// <summary>
        /// Returns the compiled assembly only when a source exists, it was compiled and no error
        /// was reported; otherwise null. For example, a script with a syntax error yields null
        /// here, while ScriptCompiler.Errors lists why.
        /// </summary>
        public Assembly ScriptAssembly
        {
            get
            {
                if (this.m_ScriptSource != null)
                {
                    if (this.m_ScriptCompiler == null)
                        return null;
                    if (m_ScriptCompiler.Errors.HasErrors)
                        return null;
                    return m_ScriptCompiler.CompiledAssembly;
                }
                return null;
            }
        }

        public string Keyword
        {
            get
            {
                return this.m_Keyword;
            }
            set
            {
                // Upper-cased so ProcedureList's string indexer, which upper-cases its key, finds
                // it; a null value throws.
                this.m_Keyword = value.ToUpper();
            }
        }

        public string Relevance
        {
            get
            {
                return this.m_Relevance;
            }
            set
            {
                this.m_Relevance = value;
            }
        }

        /// <summary>
        /// Only a getter exists, but the returned list can be changed, and such changes affect this
        /// procedure directly.
        /// </summary>
        public SortedList Relevances
        {
            get
            {
                return this.m_Relevances;
            }
        }

        /// <summary>
        /// Triggers and Depends have no setter; callers add to or remove from the returned lists
        /// directly.
        /// </summary>
        public TriggerList Triggers
        {
            get
            {
                return this.m_Triggers;
            }
        }

        public DependList Depends
        {
            get
            {
                return this.m_Depends;
            }
        }

        #endregion
    }

    /// <summary>
    /// Orders procedures by Keyword ignoring case; falls back to comparing the raw arguments when
    /// either is not a ProcedureItem.
    /// </summary>
    public class ProcedureItemComparer : IComparer
    {
        #region IComparer Members

        int System.Collections.IComparer.Compare(object x, object y)
        {
            ProcedureItem itemA = x as ProcedureItem;
            ProcedureItem itemB = y as ProcedureItem;

            if (itemA == null || itemB == null)
                return new CaseInsensitiveComparer().Compare(x, y);

            return new CaseInsensitiveComparer().Compare(itemA.Keyword, itemB.Keyword);
        }

        #endregion
    }

    /// <summary>
    /// Typed list of procedures, searchable by position or by keyword; sorting with
    /// ProcedureItemComparer orders it by keyword.
    /// </summary>
    public class ProcedureList : ArrayList
    {
        #region Interface

        public new ProcedureItem this[int index]
        {
            get
            {
                return base[index] as ProcedureItem;
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// Returns the first procedure whose Keyword equals the key upper-cased, or null; a null
        /// key throws.
        /// </summary>
        public ProcedureItem this[string index]
        {
            get
            {
                foreach (ProcedureItem procedure in this)
                {
                    if (procedure.Keyword == index.ToUpper())
                        return procedure;
                }
                return null;
            }
        }

        /// <summary>
        /// Swaps source into each slot that holds the destination instance and returns true whether
        /// or not a slot matched.
        /// </summary>
        public bool Replace(ProcedureItem destination, ProcedureItem source)
        {
            for (int index = 0; index < this.Count; index++)
            {
                if (this[index].Equals(destination))
                    this[index] = source;
            }
            return true;
        }

        #endregion
    }
}
