/*
 * Computes production figures, mainly accumulated idle times, for program text by matching each
 * line against the procedures and parameters of a loaded summary configuration. Calculations loads
 * the summary XML, resets the shared counters and value dictionaries, and sends every line through
 * the string overload of CalculateSingleCommand. That overload splits the line into procedure
 * keywords with parameters and hands each one to the procedure overload. The procedure overload
 * updates per-keyword counters, two-slot current/previous variable values, optional script modules
 * and the time totals in the result dictionary, which are then formatted as a bracketed text
 * block. Settings opens a modal dialog to edit the summary, and the ThirdParty methods pass
 * settings or calculation to an external assembly instead.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Reflection;
using System.Globalization;

namespace PelmeTix
{
	/// <summary>
	/// All calculation state lives in instance fields, and Calculations resets it at the start of
	/// each run, so results of one run do not carry into the next.
	/// </summary>
	public class Library: PelmeTix.IPelmeTixClass
	{
		#region Constructors

		/// <summary>
		/// Defaults to unit 0, English, and the application's startup folder as data folder; the
		/// summary receives this instance through Commit before any settings or calculation call
		/// uses it.
		/// </summary>
		public Library()
		{
			m_Unit = 0;
			m_Language = "en";
			m_DataFolder = Application.StartupPath;

			m_ProcedureStack = new ArrayList();
			m_CounterBatch = new System.Collections.SortedList();
			m_TriggerCounterBatch = new System.Collections.SortedList();
			m_IValueDictionary = new System.Collections.SortedList();
			m_ResultDictionary = new System.Collections.SortedList();
			m_Summary = new PelmeTix.Summary();
			m_Summary.Commit(this);
		}
		#endregion

		protected int m_Unit;				// Einheit der Libary: 0=Zeit; 1=Geld;
		protected string m_Language;		// Sprache der Library
		protected string m_DataFolder;		// Pfad zum Data-Ordner

		protected Summary m_Summary;
		/// <summary>
		/// Holds the keywords of processed procedures in execution order; trigger selection looks
		/// up the latest position of a trigger keyword here.
		/// </summary>
		protected ArrayList m_ProcedureStack;					// Ordnet Kommandos einzelne Schritte zu.
		/// <summary>
		/// Keyed by procedure keyword, incremented once per processed command and used for the
		/// every-Nth-execution extra idle.
		/// </summary>
		protected System.Collections.SortedList m_CounterBatch;	// Ordnet einer Prozedur die Anzahl an
		/// <summary>
		/// Each value is a nested SortedList from trigger keyword to how often that trigger was
		/// chosen for the procedure.
		/// </summary>
		protected System.Collections.SortedList m_TriggerCounterBatch; // Ordnet der Prozedur die Trigger-Anzahl an
		/// <summary>
		/// Values are two-slot arrays (string, int or double by parameter type) created in
		/// Calculations; slot 1 is copied from slot 0 at the start of every command so Ignore
		/// dependencies can roll back.
		/// </summary>
		protected System.Collections.SortedList m_IValueDictionary;		// Ordnet einem String einen Wert zu, 0=neuer Wert, 1=alter Wert
		/// <summary>
		/// Filled with Time_Summary and Time_Process_Changes as doubles, plus whatever script
		/// modules write; every entry becomes one output line.
		/// </summary>
		protected System.Collections.SortedList m_ResultDictionary;		// Ordnet einem String eine Zeit zu, die sich verändert hat.
		
		#region IPelmeTixClass Members

		#region Properties and Setter

		public int Unit
		{
			get
			{
				return m_Unit;
			}
		}
		public void SetLibraryUnit(int Unit)
		{
			m_Unit=Unit;
		}
		public string Language
		{
			get
			{
				return m_Language;
			}
		}
		public void SetLibraryLanguage(string Language)
		{
			m_Language=Language;
		}
		public string DataFolder
		{
			get
			{
				return m_DataFolder;
			}
		}
		public void SetLibraryDataFolder(string DataFolder)
		{
			m_DataFolder= DataFolder;
		}
		#endregion

		/// <summary>
		/// Fills VariantsList with each node's text keyed by its xml:lang attribute, using an empty
		/// key for nodes without one, and returns the text for the library language. Example: nodes
		/// en="Time" and de="Zeit" with language "de" also add ""="Time" and return "Zeit". A null
		/// list returns null untouched, a null node list returns null after clearing the list, and
		/// two nodes with the same language make SortedList.Add throw.
		/// </summary>
		public string GetVariantFromXmlList(XmlNodeList VariantsNode, System.Collections.SortedList VariantsList)
		{
			if(VariantsList==null)
				return null;
			VariantsList.Clear();
			if(VariantsNode==null)
				return null;
			foreach(XmlNode VariantNode in VariantsNode)
			{
				VariantsList.Add(VariantNode.Attributes["xml:lang"]!=null?VariantNode.Attributes["xml:lang"].InnerText:"",VariantNode.InnerText);
			}
			// When no unlabelled node exists, the empty key is filled from the English text or
			// else from the first node, so a non-empty node list always yields a default.
			if(VariantsList[""]==null && VariantsNode.Count>0)
			{
				VariantsList.Add("", VariantsList["en"]!=null?VariantsList["en"]:VariantsNode[0].InnerText);
			}
			// Selection order is the empty-key entry, overridden by "en", overridden by the
			// current language when that differs from "en".
			string Variant=null;
			if(VariantsList[""]!=null)
				Variant=(string)VariantsList[""];
			if(VariantsList["en"]!=null)
				Variant=(string)VariantsList["en"];
			if(Language!="en" && VariantsList[Language]!=null)
				Variant=(string)VariantsList[Language];
			return(Variant);
		}
		
		/// <summary>
		/// Liest die Konfigurationsdatei ein und überträgt deren Inhalt in den String Settings. Sollte diese Datei nicht vorhanden sein, wird eine Fehlermeldung ausgegeben.
		/// </summary>
		/// <returns>- String im XML-Format. Evtl. Inhalt des Strings "Settings".
		/// - "" Fehler beim lesen des Settings-Strings.</returns>
		public string Settings()
		{
			string Settings;

			try
			{
				// Reads the whole production statistics file from DataFolder; any exception while
				// opening or reading ends in the catch below.
				using(StreamReader SettingsReader = new StreamReader(Path.Combine(DataFolder, "Statistics.Production.xml")))
				{
					Settings = SettingsReader.ReadToEnd();
					SettingsReader.Close();
				}

			}
			catch(Exception)
			{
				// The error is shown to the user here, and callers only see the empty string,
				// which Settings(string) and Calculations treat as a reason to stop.
				MessageBox.Show(Properties.Resources.ConfigurationFileMissingOrWrong, Properties.Resources.Configuration, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return "";
			}

			return Settings;
		}

		/// <summary>
		/// Ruft bei übergebenen Summary-XML String ein Dialog-Fenster auf und übergibt die angepasste Daten retour.
		/// </summary>
		/// <param name="xmlSummary">Summary-XML String, aktueller ausgewählter Statistik Dialog</param>
		/// <returns>- Alte Summary wenn der Benutzer auf Cancel geklickt hat
		/// - Neue Summary wenn der Benutzer auf OK geklickt hat</returns>
		public string Settings(string xmlSummary)
		{
			// Keeps the caller's string, so a cancelled dialog returns exactly what came in, even
			// when the file contents were used for editing.
			string xmlUpdatedSummary=xmlSummary;
			// An empty string falls back to the settings file; if that also yields nothing, no
			// dialog is shown.
			if(xmlSummary.Length<=0)
			{
				xmlUpdatedSummary = this.Settings();
				if(xmlUpdatedSummary.Length<=0)
					return "";
			}
			// m_Summary must hold the loaded data before the form receives it; a failed load ends
			// with an empty string.
			if(!m_Summary.Load(xmlUpdatedSummary))
				return "";
			SummaryForm Dialog = new SummaryForm();
			Dialog.Commit(this, m_Summary);
			if(Dialog.ShowDialog()!=DialogResult.OK)
			{
				Dialog.Dispose();
				return xmlSummary;
			}
			// On OK the returned XML is produced by m_Summary.Save rather than taken from the
			// input; the dialog is disposed on both paths.
			xmlUpdatedSummary=m_Summary.Save();
			Dialog.Dispose();
			return xmlUpdatedSummary;
		}

		/// <summary>
		/// Loads the module at the given path and, if its first type implements IProcedures by
		/// interface name, lets that instance show its own settings. Load failures and a
		/// non-matching first type show the same error box, and the method returns null in every
		/// case.
		/// </summary>
		public string SettingsThirdParty(string dllSummary)
		{
			Assembly ThirdPartyAssembly = null;
			try
			{
				ThirdPartyAssembly = Assembly.LoadFrom(dllSummary);
			}
			catch
			{
				MessageBox.Show(Properties.Resources.ModuleMissingOrWrong, Properties.Resources.Calculation, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			PelmeTix.Interface.IProcedures Procedures=null;
			if(ThirdPartyAssembly.GetTypes()[0].GetInterface("PelmeTix.Interface.IProcedures") != null)
				Procedures = (PelmeTix.Interface.IProcedures)ThirdPartyAssembly.CreateInstance(ThirdPartyAssembly.GetTypes()[0].FullName);
			else
			{
				MessageBox.Show(Properties.Resources.ModuleMissingOrWrong, Properties.Resources.Calculation, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			Procedures.Settings();
			return null;
		}

		/// <summary>
		/// Processes one matched procedure with its raw parameter tokens and always returns an
		/// empty string; its effect is on the shared fields. The steps run in a fixed order: count,
		/// save previous values, parse variables, apply Assign values, run a script module, add
		/// idle times, add trigger times, roll back Ignore values, and finally push the keyword
		/// onto the stack, so the trigger lookup sees only earlier procedures.
		/// </summary>
		protected string CalculateSingleCommand(ProcedureItem procedure, ArrayList parameters)
		{
			// Counting comes first so the modulo check for IdlePerAmount below includes this
			// execution; the first call stores 1.
			object Counter = m_CounterBatch[procedure.Keyword];
			Counter = (Counter != null) ? (int)Counter + 1 : 1;
			m_CounterBatch[procedure.Keyword] = Counter;
			
			// Copies every current value into its previous slot, giving the Ignore step at the end
			// a state from before this command to restore.
			foreach(object Item in m_IValueDictionary.Values)
			{
				if(Item.GetType() == typeof(int[]))
				{
					int[] TempInt = Item as int[];
					if(TempInt!=null && TempInt.Length>1)
					{
						TempInt[1] = TempInt[0];
					}
				}
				else if(Item.GetType() == typeof(double[]))
				{
					double[] TempDouble = Item as double[];
					if(TempDouble!=null && TempDouble.Length>1)
					{
						TempDouble[1] = TempDouble[0];
					}
				}
				else if(Item.GetType() == typeof(string[]))
				{
					string[] TempString = Item as string[];
					if(TempString!=null && TempString.Length>1)
					{
						TempString[1] = TempString[0];
					}
				}
			}


			// Extrahiert die Variablen und schreibt Sie in das IValueDictionary an die erste Stelle.
			if(parameters != null)
			{
				/* Variables */
				bool VariablesFinished = false;
				// Walks the tokens against each dependency's parameter definition until a "..."
				// parameter or a string parameter consumes the rest of the line.
				for(int VariableIndex = 0; VariableIndex<parameters.Count && !VariablesFinished; VariableIndex++)
				{
					string ParameterValue = parameters[VariableIndex] as string;
					if(procedure.Depends != null)
					{
						for(int DependsIndex=0; DependsIndex<procedure.Depends.Count && !VariablesFinished; DependsIndex++)
						{
							DependItem depend = procedure.Depends[DependsIndex];
							if(m_Summary.Parameters[depend.Reference].Keyword != null)
							{
								// A "..." parameter keyword takes the whole first token, which for
								// variable keywords is the text between prefix and suffix, and
								// ends variable parsing; a failed parse or an empty array leaves
								// the value unchanged.
								if(m_Summary.Parameters[depend.Reference].Keyword=="...")
								{
									switch(m_Summary.Parameters[depend.Reference].Type)
									{
										case ParameterEnum.StringValue:
											string[] TempStringVariables = m_IValueDictionary[depend.Reference] as string[];
											if(TempStringVariables==null || TempStringVariables.Length==0)
												break;
											TempStringVariables[0] = parameters[0] as string;
											break;
										case ParameterEnum.NumberValue:
											int TempIntTempNumber=0;
											if(int.TryParse(parameters[0] as string, NumberStyles.Number, CultureInfo.InvariantCulture, out TempIntTempNumber)==false)
												break;
											int[] TempIntVariables = m_IValueDictionary[depend.Reference] as int[];
											if(TempIntVariables==null || TempIntVariables.Length==0)
												break;
											TempIntVariables[0] = TempIntTempNumber;
											break;
										default:
											double TempDoubleTempNumber=0;
											if(double.TryParse(parameters[0] as string, NumberStyles.Number, CultureInfo.InvariantCulture, out TempDoubleTempNumber)==false)
												break;
											double[] TempDoubleVariables = m_IValueDictionary[depend.Reference] as double[];
											if(TempDoubleVariables==null || TempDoubleVariables.Length==0)
												break;
											TempDoubleVariables[0] = TempDoubleTempNumber;
											break;
									}
									VariablesFinished = true;
									// Leaves the dependency loop; VariablesFinished then also
									// stops the token loop.
									break;
								}
								// The token is upper-cased before the comparison, while the
								// keyword is used as stored.
								if(ParameterValue.ToUpper().StartsWith(m_Summary.Parameters[depend.Reference].Keyword))
								{
									string TempNumber = ParameterValue.Substring(m_Summary.Parameters[depend.Reference].Keyword.Length);
									// A '=' or ':' counts as separator only if everything between
									// keyword and separator is digits, and the value is then the
									// text after it. With keyword "S", "S1=200" and "S200" both
									// give "200", while "SA=5" keeps "A=5".
									int TempIndexDiviver = TempNumber.IndexOfAny(new char[]{'=',':'});
									if(TempIndexDiviver>=0)
									{
										for(int TempCharIndex=0; TempCharIndex < TempIndexDiviver; TempCharIndex++)
										{
											if(!char.IsNumber(TempNumber[TempCharIndex]))
											{
												TempIndexDiviver = -1;
												break;
											}
										}
										if(TempIndexDiviver>=0)
										{
											TempNumber = TempNumber.Substring(TempIndexDiviver+1);
										}
									}
									switch(m_Summary.Parameters[depend.Reference].Type)
									{
										case ParameterEnum.StringValue:
											// String values need a separator; the value then takes
											// the rest of the line, joining later tokens with
											// single spaces, so "T=Hello" followed by "World"
											// gives "Hello World", and no further tokens are
											// parsed.
											if(TempIndexDiviver<0)
												break;
											string[] TempStringVariables = m_IValueDictionary[depend.Reference] as string[];
											VariablesFinished = true;
											if(TempStringVariables==null || TempStringVariables.Length==0)
												break;
											TempStringVariables[0] = TempNumber;
											for(int Index=VariableIndex+1; Index<parameters.Count; Index++)
											{
												if(parameters[Index] is string)
													TempStringVariables[0] += " " + parameters[Index];
											}
											break;
										case ParameterEnum.NumberValue:
											int TempIntNumber=0;
											// Numbers parse with the invariant culture, so a comma
											// counts as a thousands separator; a failed parse
											// leaves the earlier value in place.
											if(int.TryParse(TempNumber, NumberStyles.Number, CultureInfo.InvariantCulture, out TempIntNumber)==false)
												break;
											int[] TempIntVariables = m_IValueDictionary[depend.Reference] as int[];
											if(TempIntVariables==null || TempIntVariables.Length==0)
												break;
											TempIntVariables[0] = TempIntNumber;
											break;
										default:
											double TempDoubleNumber=0;
											if(double.TryParse(TempNumber, NumberStyles.Number, CultureInfo.InvariantCulture, out TempDoubleNumber)==false)
												break;
											double[] TempDoubleVariables = m_IValueDictionary[depend.Reference] as double[];
											if(TempDoubleVariables==null || TempDoubleVariables.Length==0)
												break;
											TempDoubleVariables[0] = TempDoubleNumber;
											break;
									}
								}
							}
						}
					}
				}// ** END Variables
			}
			// Übtragt die Dependss-Values in den IValueDictionary
			if(procedure.Depends!=null)
			{
				// Assign dependencies overwrite the current slot with the fixed value from the
				// summary, unboxed as the array's element type.
				foreach(DependItem dependi in procedure.Depends)
				{
					if(dependi.Type == DependEnum.Assign && dependi.Reference != null)
					{
						object Obj = m_IValueDictionary[dependi.Reference];
						if(Obj.GetType() == typeof(int[]))
						{
							int[] TempInt = Obj as int[];
							if(TempInt!=null && TempInt.Length>1)
							{
								TempInt[0] = (int)dependi.Value;
							}
						}
						else if(Obj.GetType() == typeof(double[]))
						{
							double[] TempDouble = Obj as double[];
							if(TempDouble!=null && TempDouble.Length>1)
							{
								TempDouble[0] = (double)dependi.Value;
							}
						}
						else if(Obj.GetType() == typeof(string[]))
						{
							string[] TempString = Obj as string[];
							if(TempString!=null && TempString.Length>1)
							{
								TempString[0] = (string)dependi.Value;
							}
						}
					}
				}
			}
			// A script module runs when the procedure names an assembly or a function; it gets the
			// live value and result dictionaries and can add or change results.
			if(procedure.ScriptAssembly != null ||procedure.ScriptFunction != null)
			{
				PelmeTix.Interface.ISingleModule singlemodul = null;
				// With ScriptSource set, only the first type of ScriptAssembly is considered, and
				// it must implement ISingleModule by interface name.
				if(procedure.ScriptSource != null)
				{
					singlemodul = procedure.ScriptAssembly.GetTypes()[0].GetInterface("PelmeTix.Interface.ISingleModule") != null ? (PelmeTix.Interface.ISingleModule)procedure.ScriptAssembly.CreateInstance(procedure.ScriptAssembly.GetTypes()[0].FullName) : null;
				}
				else if(procedure.ScriptFunction!=null)
				{
					PelmeTix.Interface.ISingleModule tempSingleModule = null;
					// Otherwise the types of this assembly are instantiated as found, and a module
					// whose Name output equals ScriptFunction is used; if none matches, no script
					// runs.
					foreach(Type AssemblyTypes in Assembly.GetExecutingAssembly().GetTypes())
					{
						if(AssemblyTypes.GetInterface("PelmeTix.Interface.ISingleModule") != null)
						{
							tempSingleModule = (PelmeTix.Interface.ISingleModule)Assembly.GetExecutingAssembly().CreateInstance(AssemblyTypes.FullName);
						}
						string TempName = null;
						if(tempSingleModule != null && !tempSingleModule.Name(out TempName))
							TempName=null;
						if(procedure.ScriptFunction==TempName)
						{
							singlemodul = tempSingleModule;
							break;
						}
					}
				}
				try
				{
					if(singlemodul!=null)
					{
						singlemodul.SingleCalculation(m_IValueDictionary, m_ResultDictionary);
					}
				}
				catch(Exception exception)
				{
					// Script errors are shown in a message box, and the time calculation below
					// still runs.
					MessageBox.Show(exception.Message);
				}
			}

			double IdlePerAmount=0;
			// Adds the extra idle on every Amount-th execution of this keyword: with Amount 10,
			// the 10th, 20th and later multiples add Idle; an Amount of zero never does.
			if(procedure.IdlePerAmount.Enabled && procedure.IdlePerAmount.Amount>0
				&& ((int)m_CounterBatch[procedure.Keyword])%procedure.IdlePerAmount.Amount==0)
			{
				IdlePerAmount=procedure.IdlePerAmount.Idle;
			}

			double CommandIdle  = procedure.Idle;
			double IdleTime = (m_ResultDictionary["Time_Summary"]!=null)?(double)m_ResultDictionary["Time_Summary"]:0;
			// Time_Summary accumulates over all commands of a run; for example, base Idle 0.5,
			// extra 2 and an earlier total of 10 give 12.5.
			m_ResultDictionary["Time_Summary"] = CommandIdle + IdlePerAmount + IdleTime;

			// Rechnet und zählt die Trigger
			if(procedure.Triggers != null)
			{
				int TriggerStackIndex = -1;
				TriggerItem MaxStackTrigger=null;
				// Chooses the trigger whose keyword occurs latest in the procedure stack, so with
				// a stack ending T1, M6, T2 and triggers T1 and T2, T2 wins. On equal positions
				// the earlier trigger in the list wins, and never-executed triggers are skipped
				// because LastIndexOf returns -1.
				foreach(TriggerItem trigger in procedure.Triggers)
				{
					if(trigger.Keyword == null)
						continue;
					int tempIndex = m_ProcedureStack.LastIndexOf(trigger.Keyword);
					if(TriggerStackIndex < tempIndex)
					{
						TriggerStackIndex=tempIndex;
						MaxStackTrigger=trigger;
					}
				}
				/* Zähle die Triggeränderung */
				if(MaxStackTrigger!=null)
				{
					// Counts per procedure how often each chosen trigger applied; Counter is
					// reused, so the modulo test below uses this pair count, not the procedure
					// count.
					object TempObj = m_TriggerCounterBatch[procedure.Keyword];
					if(TempObj==null)
						TempObj = new System.Collections.SortedList();
					System.Collections.SortedList TempSortedList = TempObj as System.Collections.SortedList;
					Counter = TempSortedList[MaxStackTrigger.Keyword];

					Counter = (Counter != null) ? (int)Counter + 1 : 1;
					TempSortedList[MaxStackTrigger.Keyword] = Counter;
					m_TriggerCounterBatch[procedure.Keyword] = TempSortedList;
				}
				{
					/* Zeitänderung des Triggers */
					double TriggerIdlePerAmount=0;
					// Without a chosen trigger every term is zero, but Time_Process_Changes is
					// still written, so it appears in the output as 0.000 once any procedure with
					// triggers runs.
					if(MaxStackTrigger!=null && MaxStackTrigger.IdlePerAmount.Enabled && MaxStackTrigger.IdlePerAmount.Amount>0
						&& ((int)Counter)%MaxStackTrigger.IdlePerAmount.Amount==0)
					{
						TriggerIdlePerAmount=MaxStackTrigger.IdlePerAmount.Idle;
					}

					double TriggerCommandIdle  = 0;
					if(MaxStackTrigger!=null)
						TriggerCommandIdle=MaxStackTrigger.Idle;
					double TriggerIdleTime = (m_ResultDictionary["Time_Process_Changes"]!=null)?(double)m_ResultDictionary["Time_Process_Changes"]:0;
					m_ResultDictionary["Time_Process_Changes"] = TriggerCommandIdle + TriggerIdlePerAmount + TriggerIdleTime;

					// Trigger time is added both to the change total and to the overall
					// Time_Summary.
					double TotalTriggerIdleTime = (m_ResultDictionary["Time_Summary"]!=null)?(double)m_ResultDictionary["Time_Summary"]:0;
					m_ResultDictionary["Time_Summary"] =  TriggerCommandIdle + TriggerIdlePerAmount + TotalTriggerIdleTime;
				}
			}
			if(procedure.Depends!=null)
			{
				foreach(DependItem depend in procedure.Depends)
				{
					// Ignore dependencies restore the value saved at the start, so whatever this
					// command parsed or assigned affects only its own script and timing.
					if(depend.Type == DependEnum.Ignore && depend.Reference != null)
					{
						object Obj = m_IValueDictionary[depend.Reference];
						if(Obj.GetType() == typeof(int[]))
						{
							int[] TempInt = Obj as int[];
							if(TempInt!=null && TempInt.Length>1)
							{
								TempInt[0] = TempInt[1];
							}
						}
						else if(Obj.GetType() == typeof(double[]))
						{
							double[] TempDouble = Obj as double[];
							if(TempDouble!=null && TempDouble.Length>1)
							{
								TempDouble[0] = TempDouble[1];
							}
						}
						else if(Obj.GetType() == typeof(string[]))
						{
							string[] TempString = Obj as string[];
							if(TempString!=null && TempString.Length>1)
							{
								TempString[0] = TempString[1];
							}
						}
					}
				}
			}
			// Fügt der Statistikstack ein Element hinzu
			if(procedure.Keyword != null)
				m_ProcedureStack.Add(procedure.Keyword);

			return "";
		}

		/// <summary>
		/// Splits one line of program text into procedures and parameters and processes them in
		/// order, recursing on leftovers. Summary procedures are tried first in their listed order:
		/// keywords with "..." match by prefix and suffix, and keywords with a space match anywhere
		/// in the upper-cased line. Otherwise the line is split into tokens, and each token that
		/// names a procedure starts a new command. Always returns an empty string.
		/// </summary>
		protected string CalculateSingleCommand(string ncSingleCommand)
		{
			foreach(ProcedureItem procedure in m_Summary.Procedures)
			{
				/* Überprüfe, ob der Befehl variabel ist — Kommando Anfang ist gleich */
				if(procedure.Keyword.Contains("..."))
				{
					// Example: keyword "G...X" with command "G12X" gives index 1 and middle length
					// 4 - 5 + 3 = 2, so the middle is "12"; prefix and suffix must both be
					// non-empty, and both comparisons are case-sensitive.
					int KeywordSelectorIndex = procedure.Keyword.IndexOf("...");
					if(KeywordSelectorIndex>0 && ncSingleCommand.StartsWith(procedure.Keyword.Substring(0,KeywordSelectorIndex))
						&& KeywordSelectorIndex<procedure.Keyword.Length-3 && ncSingleCommand.EndsWith(procedure.Keyword.Substring(KeywordSelectorIndex+3, procedure.Keyword.Length-KeywordSelectorIndex-3)))
					{
						// The middle text is first processed as a command of its own, then passed
						// as the single parameter of the variable procedure.
						CalculateSingleCommand(ncSingleCommand.Substring(KeywordSelectorIndex, ncSingleCommand.Length - procedure.Keyword.Length + 3));

						ArrayList ParameterStack = new ArrayList();
						ParameterStack.Add(ncSingleCommand.Substring(KeywordSelectorIndex, ncSingleCommand.Length - procedure.Keyword.Length + 3));
	
						return CalculateSingleCommand(procedure, ParameterStack.Count>0?ParameterStack:null);
					}
				}
				// Suche den Begin des Kommandos
				if(procedure.Keyword.Contains(" "))
				{
					// Text before the match is processed first, and the remainder starting at the
					// keyword goes through this method again.
					int CommandIndex = ncSingleCommand.ToUpper().IndexOf(procedure.Keyword);
					if(CommandIndex>=0)
					{
						if(CommandIndex>0)
						{
							CalculateSingleCommand(ncSingleCommand.Substring(0,CommandIndex).Trim());
							return CalculateSingleCommand(ncSingleCommand.Substring(CommandIndex));
						}
						// Example: keyword "M CALL" with line "M CALL (PROG,1)" leaves "
						// (PROG,1)", which is trimmed of spaces, brackets and quotes to "PROG,1"
						// and split into "PROG" and "1"; empty entries are kept, so "PROG, 1" also
						// yields an empty token.
						string ParameterString = ncSingleCommand.Substring(procedure.Keyword.Length);
						if(ParameterString==null)
						{
							return CalculateSingleCommand(procedure, null);
						}
						char[] TrimChars={' ','(',')','[',']','\'','"','\t'};
						ParameterString = ParameterString.TrimEnd(TrimChars);
		
						ParameterString = ParameterString.TrimStart(TrimChars);

						string[] Parameters = ParameterString.Split(new string[]{" ",","}, StringSplitOptions.None);
						if(Parameters==null || Parameters.Length == 0)
						{
							return CalculateSingleCommand(procedure, null);
						}
						return CalculateSingleCommand(procedure, new ArrayList(Parameters));
					}
				}
			}

			// Inserts a space wherever a digit is followed by a letter, so "G1X10Y5" becomes "G1
			// X10 Y5"; scanning backwards keeps the positions still to be visited unaffected by
			// the insertions.
			for(int z=ncSingleCommand.Length-2;z>=0;z--)
			{
				if(char.IsNumber(ncSingleCommand,z) & char.IsLetter(ncSingleCommand, z+1))
				{
					ncSingleCommand = ncSingleCommand.Insert(z+1," ");
				}
			}
			// Zerteile den String vom Befehl in Stücke
			string[] SingleCommandSplit = ncSingleCommand.Split(new string[]{" "}, StringSplitOptions.RemoveEmptyEntries);
            
			ArrayList ProcedureParameterStack = new ArrayList();
			ProcedureItem CurrentProcedureItem = null;
			// Tokens that are not procedure names are collected as parameters, including any
			// before the first procedure, which then belong to it.
			for(int t=0;t<SingleCommandSplit.Length;t++)
			{
				string SingleProcedure = SingleCommandSplit[t];
				if(m_Summary.Procedures[SingleProcedure.ToUpper()]!=null)
				{
					/* Finde das nächste Kommando */
					if(CurrentProcedureItem!=null)
					{
						// On the second procedure token, the current procedure is processed with
						// its parameters and the rest of the line is rejoined and handled
						// recursively: "G1 X10 G0 Y5" runs G1 with X10, then "G0 Y5".
						CalculateSingleCommand(CurrentProcedureItem, ProcedureParameterStack.Count>0?ProcedureParameterStack:null);
						string ParameterLine = "";
						for(int Index=t; Index<SingleCommandSplit.Length; Index++)
						{
							if(Index!=t)
								ParameterLine+=" ";
							ParameterLine += SingleCommandSplit[Index];
						}
						return CalculateSingleCommand(ParameterLine);
					}
					CurrentProcedureItem = m_Summary.Procedures[SingleProcedure.ToUpper()];
				}
				else
				{
					ProcedureParameterStack.Add(SingleProcedure);
				}
			}
			// A line without any known procedure adds nothing.
			if(CurrentProcedureItem==null)
			{
				return "";
			}
			return CalculateSingleCommand(CurrentProcedureItem, ProcedureParameterStack.Count>0?ProcedureParameterStack:null);
		}

		/// <summary>
		/// Runs a full calculation of the program text against the given summary XML, or against
		/// the settings file when the XML is empty, and returns the result block; an unusable
		/// summary gives an empty string.
		/// </summary>
		public string Calculations(string ncSourceCode, string xmlSummary)
		{
			{ // Extrahiert die xmlInformation in den Summary-XML-String
				string xmlSettings = xmlSummary;
				if(xmlSummary.Length<=0)
				{
					xmlSettings = this.Settings();
					if(xmlSettings.Length<=0)
						return "";
				}
				if(!m_Summary.Load(xmlSettings))
					return "";
			}

			/********************************************************************************/
			m_ProcedureStack.Clear();
			// State from any previous run is cleared, so counters, trigger positions and time
			// totals start from zero.
			m_CounterBatch.Clear();
			m_TriggerCounterBatch.Clear();
			m_IValueDictionary.Clear();
			m_ResultDictionary.Clear();
			// Each referenced parameter gets a two-slot array by type: strings start as two empty
			// strings, numbers as int[2] and every other type as double[2]. A duplicate reference
			// makes SortedList.Add throw.
			foreach(ParameterItem Parameter in m_Summary.Parameters)
			{
				if(Parameter.Reference!=null)
				{
					switch(Parameter.Type)
					{
						case ParameterEnum.StringValue:
							m_IValueDictionary.Add(Parameter.Reference, new string[]{"",""});
							break;
						case ParameterEnum.NumberValue:
							m_IValueDictionary.Add(Parameter.Reference, new int[2]);
							break;
						default:
							m_IValueDictionary.Add(Parameter.Reference, new double[2]);
							break;
					}
				}
			}
			/********************************************************************************/
			foreach(string SingleCommand in ncSourceCode.Split(new String[]{"\n"},StringSplitOptions.RemoveEmptyEntries))
			{
				// Lines are split on newline with empty ones dropped; Trim also removes a trailing
				// carriage return, so CRLF line endings work.
				CalculateSingleCommand(SingleCommand.Trim());
			}

			// Output is one bracketed line per result key in SortedList key order, for example
			// "(Time_Summary 12.500)"; ints have no decimals, doubles three with a dot, and other
			// value types leave only the key.
			string result = "";
			result += "(PRODUCTION DATA)\n";
			foreach(string Key in m_ResultDictionary.Keys)
			{
				result += "(";
				result += Key + " ";
				if(m_ResultDictionary[Key].GetType() == typeof(int))
				{
					result += ((int)m_ResultDictionary[Key]).ToString("#0",CultureInfo.InvariantCulture);
				}
				else if(m_ResultDictionary[Key].GetType() == typeof(double))
				{
					result += ((double)m_ResultDictionary[Key]).ToString("#0.000",CultureInfo.InvariantCulture);
				}
				else if(m_ResultDictionary[Key].GetType() == typeof(string))
				{
					result += (string)m_ResultDictionary[Key];
				}
				result += ")\n";
			}
			// The closing line has no trailing newline.
			result += "(/PRODUCTION DATA)";
			return result;
		}

		/// <summary>
		/// Works like Calculations but hands the text and the result dictionary to the IProcedures
		/// implementation of the first type in the given assembly. A load failure, a non-matching
		/// type or an exception during its calculation all return an empty string without a
		/// message.
		/// </summary>
		public string CalculationsThirdParty(string ncSourceCode, string dllSummary)
		{
			Assembly ThirdPartyAssembly = null;
			try
			{
				ThirdPartyAssembly = Assembly.LoadFrom(dllSummary);
			}
			catch
			{
				return "";
			}
			PelmeTix.Interface.IProcedures Procedures=null;
			if(ThirdPartyAssembly.GetTypes()[0].GetInterface("PelmeTix.Interface.IProcedures") != null)
				Procedures = (PelmeTix.Interface.IProcedures)ThirdPartyAssembly.CreateInstance(ThirdPartyAssembly.GetTypes()[0].FullName);
			else
			{
				return "";
			}
			/********************************************************************************/
			m_CounterBatch.Clear();
			m_TriggerCounterBatch.Clear();
			m_IValueDictionary.Clear();
			m_ResultDictionary.Clear();
			/********************************************************************************/
			try
			{
				// Only the external module fills the results; no summary, counters or variable
				// values are used on this path.
				Procedures.Calculations(ncSourceCode, m_ResultDictionary);
			}
			catch(Exception)
			{
				return "";
			}

			// Formats the results the same way Calculations does.
			string result = "";
			result += "(PRODUCTION DATA)\n";
			foreach(string Key in m_ResultDictionary.Keys)
			{
				result += "(";
				result += Key + " ";
				if(m_ResultDictionary[Key].GetType() == typeof(int))
				{
					result += ((int)m_ResultDictionary[Key]).ToString("#0",CultureInfo.InvariantCulture);
				}
				else if(m_ResultDictionary[Key].GetType() == typeof(double))
				{
					result += ((double)m_ResultDictionary[Key]).ToString("#0.000",CultureInfo.InvariantCulture);
				}
				else if(m_ResultDictionary[Key].GetType() == typeof(string))
				{
					result += (string)m_ResultDictionary[Key];
				}
				result += ")\n";
			}
			result += "(/PRODUCTION DATA)";
			return result;
		}

		#endregion
	}
}
