/*
 * Holds a configuration of parameters and procedures that is read from XML text and written back
 * to XML text. Load parses the text, builds a ParameterItem or ProcedureItem for each matching
 * element, points each item's Ancestor back at this instance and sorts both lists. Save walks the
 * same two lists and builds a fresh Configuration document with a Parameters section and a
 * Procedures section, leaving out items whose key field is null and any field that is null. Items
 * are built with whatever Library holds when Load runs, which stays null until Commit has been
 * called.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

using PelmeTix.Properties;

namespace PelmeTix
{
    /// <summary>
    /// Two lists are created once by the constructor and refilled in place by Load, so references
    /// taken from Parameters or Procedures stay the same object across reloads.
    /// </summary>
    public class Summary
    {
        /// <summary>
        /// Assigned only by Commit; null from construction until then.
        /// </summary>
        protected Library m_Library;
        public Library Library
        {
            get { return m_Library; }
        }

        /// <summary>
        /// Created by the constructor and never replaced; Load clears it and adds to it.
        /// </summary>
        protected ParameterList m_Parameters;
        public ParameterList Parameters
        {
            get { return m_Parameters; }
        }

        /// <summary>
        /// Created by the constructor and never replaced; Load clears it and adds to it.
        /// </summary>
        protected ProcedureList m_Procedures;
        public ProcedureList Procedures
        {
            get { return m_Procedures; }
        }

        /// <summary>
        /// Eleven rows of unit labels: column 0 holds the millimetre form and column 1 the inch
        /// form. Rows whose unit is the same in both systems, such as degrees or seconds, repeat
        /// the text, and three rows hold empty strings in both columns.
        /// </summary>
        public string[,] UnitPrefixes = new String[,]
        {
            { "°", "°" },
            { "°/sec", "°/sec" },
            { "mm", "inch" },
            { "mm/min", "inch/min" },
            { "mm/sec²", "inch/sec²" },
            { "", "" },
            { "", "" },
            { "", "" },
            { "sec", "sec" },
            { "mm", "inch" },
            { "mm/sec", "inch/sec" }
        };


        /// <summary>
        /// Leaves Library null, so Commit must run before Load for the items to receive a library.
        /// </summary>
        public Summary()
        {
            m_Parameters = new ParameterList();
            m_Procedures = new ProcedureList();

        }

        /// <summary>
        /// Stores only the reference. Items already built by an earlier Load keep the library they
        /// were given.
        /// </summary>
        public void Commit(Library library)
        {
            m_Library = library;

        }

        /// <summary>
        /// Returns false after showing an error box when the text is not well-formed XML. In that
        /// case both lists keep their earlier contents, because they are cleared only after parsing
        /// succeeds. Otherwise it returns true.
        /// </summary>
        public bool Load(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the text are not fetched
            // while parsing.
            doc.XmlResolver = null;
            // Any exception from LoadXml lands in the catch below, not only XmlException, and the
            // exception itself is discarded.
            try
            {
                doc.LoadXml(xmlText);
            }
            catch
            {
                MessageBox.Show(Resources.ConfigurationDataWrong, Resources.Configuration, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Parameters.Clear();
            // The XPath "//Parameter" matches Parameter elements at any depth and under any
            // parent, not only inside a Parameters element. The plural Parameters element is not
            // matched, because the name must be equal.
            foreach (XmlNode node in doc.SelectNodes("//Parameter"))
            {
                ParameterItem parameter = new ParameterItem(Library, node);
                // Back-reference to this Summary, set after construction and before the item joins
                // the list.
                parameter.Ancestor = this;
                Parameters.Add(parameter);
            }
            // Order comes from ParameterItemComparer and is applied after every item has been
            // added.
            Parameters.Sort(new ParameterItemComparer());

            Procedures.Clear();
            // Same any-depth XPath matching as for parameters. The Procedures wrapper is not
            // matched itself.
            foreach (XmlNode node in doc.SelectNodes("//Procedure"))
            {
                ProcedureItem procedure = new ProcedureItem(Library, node);
                procedure.Ancestor = this;
                Procedures.Add(procedure);
            }
            Procedures.Sort(new ProcedureItemComparer());

            return true;
        }

        /// <summary>
        /// Rebuilds the whole document from the two lists on each call. The output is independent
        /// of the text last given to Load, so elements Load ignored are not preserved.
        /// </summary>
        public string Save()
        {
            // create the XML document
            XmlDocument xmlDocument = new XmlDocument();

            // create xmlDocument header

            xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null));

            // create root node

            XmlElement configuration = xmlDocument.CreateElement("Configuration");

            // create parameter structure

            XmlElement parameters = xmlDocument.CreateElement("Parameters");

            // A parameter with a null Reference is left out entirely. That makes the Reference
            // check further down always true inside this block.
            foreach (ParameterItem parameter in Parameters)
            {
                if (parameter.Reference != null)
                {
                    XmlElement parameterNode = xmlDocument.CreateElement("Parameter");

                    if (parameter.TypeAsString != null)
                    {
                        XmlElement typeNode = xmlDocument.CreateElement("Type");
                        typeNode.InnerText = parameter.TypeAsString;
                        parameterNode.AppendChild(typeNode);
                    }

                    if (parameter.Keyword != null)
                    {
                        XmlElement keywordNode = xmlDocument.CreateElement("Keyword");
                        // Keyword and Reference are upper-cased on save, so a keyword "feed"
                        // loaded earlier is written back as "FEED".
                        keywordNode.InnerText = parameter.Keyword.ToUpper();
                        parameterNode.AppendChild(keywordNode);
                    }

                    if (parameter.Reference != null)
                    {
                        XmlElement referenceNode = xmlDocument.CreateElement("Reference");
                        referenceNode.InnerText = parameter.Reference.ToUpper();
                        parameterNode.AppendChild(referenceNode);
                    }

                    // Writes one Relevance element per dictionary entry: the key becomes the
                    // xml:lang attribute and the value becomes the text. Keys or values that are
                    // not strings become null through the "as" casts.
                    if (parameter.Relevances != null)
                    {
                        foreach (DictionaryEntry entry in parameter.Relevances)
                        {
                            XmlElement relevanceNode = xmlDocument.CreateElement("Relevance");

                            // The "xml" prefix is bound to the reserved XML namespace, so
                            // CreateAttribute needs no namespace URI here.
                            XmlAttribute xmlLangAttribute = xmlDocument.CreateAttribute("xml:lang");
                            xmlLangAttribute.InnerText = entry.Key as string;
                            relevanceNode.Attributes.Append(xmlLangAttribute);

                            relevanceNode.InnerText = entry.Value as string;

                            parameterNode.AppendChild(relevanceNode);
                        }
                    }

                    parameters.AppendChild(parameterNode);
                }
            }

            configuration.AppendChild(parameters);

            // create procedure structure

            XmlElement procedures = xmlDocument.CreateElement("Procedures");

            // A procedure with a null Keyword is left out entirely, including its dependences,
            // triggers and script.
            foreach (ProcedureItem procedure in Procedures)
            {
                if (procedure.Keyword != null)
                {
                    XmlElement procedureNode = xmlDocument.CreateElement("Procedure");

                    if (procedure.Keyword != null)
                    {
                        XmlElement keywordNode = xmlDocument.CreateElement("Keyword");
                        keywordNode.InnerText = procedure.Keyword.ToUpper();
                        procedureNode.AppendChild(keywordNode);
                    }

                    if (procedure.Relevances != null)
                    {
                        foreach (DictionaryEntry entry in procedure.Relevances)
                        {
                            XmlElement relevanceNode = xmlDocument.CreateElement("Relevance");

                            XmlAttribute xmlLangAttribute = xmlDocument.CreateAttribute("xml:lang");
                            xmlLangAttribute.InnerText = entry.Key as string;
                            relevanceNode.Attributes.Append(xmlLangAttribute);

                            relevanceNode.InnerText = entry.Value as string;

                            procedureNode.AppendChild(relevanceNode);
                        }
                    }

                    // The wrapper is named "Dependences" and each child "Dependence". It is
                    // appended only when at least one depend had a Reference. Unlike the parameter
                    // Reference, this Reference is written without upper-casing.
                    if (procedure.Depends != null)
                    {
                        XmlElement dependsNode = xmlDocument.CreateElement("Dependences");

                        foreach (DependItem depend in procedure.Depends)
                        {
                            if (depend.Reference != null)
                            {
                                XmlElement dependNode = xmlDocument.CreateElement("Dependence");

                                if (depend.Reference != null)
                                {
                                    XmlElement referenceNode = xmlDocument.CreateElement("Reference");
                                    referenceNode.InnerText = depend.Reference;
                                    dependNode.AppendChild(referenceNode);
                                }

                                // Type and value go into attributes of the Dependence element, not
                                // into child elements, and each is written only when it is
                                // non-null.
                                if (depend.TypeAsString != null)
                                {
                                    dependNode.SetAttribute("type", depend.TypeAsString);
                                }
                                if (depend.ValueAsString != null)
                                {
                                    dependNode.SetAttribute("value", depend.ValueAsString);
                                }

                                dependsNode.AppendChild(dependNode);
                            }
                        }

                        if (dependsNode.HasChildNodes)
                            procedureNode.AppendChild(dependsNode);
                    }

                    if (procedure.IdleAsString != null)
                    {
                        XmlElement idleNode = xmlDocument.CreateElement("Idle");
                        idleNode.InnerText = procedure.IdleAsString;
                        procedureNode.AppendChild(idleNode);
                    }

                    // IdlePerAmount is read without a null check, so every procedure must carry a
                    // non-null IdlePerAmount object. The Enabled flag alone decides whether the
                    // element is written.
                    if (procedure.IdlePerAmount.Enabled)
                    {
                        XmlElement idlePerAmountNode = xmlDocument.CreateElement("IdlePerAmount");

                        if (procedure.IdlePerAmount.IdleAsString != null)
                        {
                            XmlElement idleNode = xmlDocument.CreateElement("Idle");
                            idleNode.InnerText = procedure.IdlePerAmount.IdleAsString;
                            idlePerAmountNode.AppendChild(idleNode);
                        }
                        if (procedure.IdlePerAmount.AmountAsString != null)
                        {
                            XmlElement amountNode = xmlDocument.CreateElement("Amount");
                            amountNode.InnerText = procedure.IdlePerAmount.AmountAsString;
                            idlePerAmountNode.AppendChild(amountNode);
                        }

                        procedureNode.AppendChild(idlePerAmountNode);
                    }

                    if (procedure.Triggers != null)
                    {
                        XmlElement triggersNode = xmlDocument.CreateElement("Triggers");

                        // A Trigger element is written for every trigger, even one whose keyword
                        // and idle are both null, in which case it has no attributes.
                        foreach (TriggerItem trigger in procedure.Triggers)
                        {
                            XmlElement triggerNode = xmlDocument.CreateElement("Trigger");

                            if (trigger.Keyword != null)
                            {
                                triggerNode.SetAttribute("keyword", trigger.Keyword);
                            }
                            if (trigger.IdleAsString != null)
                            {
                                triggerNode.SetAttribute("idle", trigger.IdleAsString);
                            }

                            // Appended before its IdlePerAmount child is added. The child still
                            // ends up inside it, because triggerNode is the same object held by
                            // triggersNode.
                            triggersNode.AppendChild(triggerNode);

                            if (trigger.IdlePerAmount.Enabled)
                            {
                                XmlElement idleNode = xmlDocument.CreateElement("IdlePerAmount");

                                if (trigger.IdlePerAmount.IdleAsString != null)
                                {
                                    XmlElement idleTimeNode = xmlDocument.CreateElement("Idle");
                                    idleTimeNode.InnerText = trigger.IdlePerAmount.IdleAsString;
                                    idleNode.AppendChild(idleTimeNode);
                                }
                                if (trigger.IdlePerAmount.AmountAsString != null)
                                {
                                    XmlElement amountNode = xmlDocument.CreateElement("Amount");
                                    amountNode.InnerText = trigger.IdlePerAmount.AmountAsString;
                                    idleNode.AppendChild(amountNode);
                                }

                                triggerNode.AppendChild(idleNode);
                            }
                        }

                        // An empty Triggers wrapper is dropped, the same as the Dependences
                        // wrapper.
                        if (triggersNode.HasChildNodes)
                            procedureNode.AppendChild(triggersNode);
                    }

                    // A Script element is written when either the function name or the source is
                    // present, so it can carry only the attribute and no body.
                    if (procedure.ScriptSource != null || procedure.ScriptFunction != null)
                    {
                        XmlElement scriptNode = xmlDocument.CreateElement("Script");

                        if (procedure.ScriptFunction != null)
                        {
                            scriptNode.SetAttribute("function", procedure.ScriptFunction);
                        }
                        if (procedure.ScriptSource != null)
                        {
                            XmlCDataSection cdata = xmlDocument.CreateCDataSection(procedure.ScriptSource);
                            // Putting the source in a CDATA section keeps characters such as < and
                            // & unescaped. The surrounding newlines and six spaces set the CDATA
                            // on its own line and indent the closing Script tag. Assigning
                            // InnerXml makes the CDATA markup be parsed back into a node.
                            scriptNode.InnerXml = Environment.NewLine + cdata.OuterXml + Environment.NewLine + @"      ";
                        }

                        procedureNode.AppendChild(scriptNode);
                    }

                    procedures.AppendChild(procedureNode);
                }
            }

            configuration.AppendChild(procedures);

            // append to document
            xmlDocument.AppendChild(configuration);

            // save to string
            string output = "";

            // XmlTextWriter's default formatting adds no indentation, so apart from the newlines
            // inside Script, the document is written without line breaks between elements.
            using (StringWriter stringWriter = new StringWriter())
            using (XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                xmlDocument.WriteTo(xmlTextWriter);

                // The string is taken from the StringWriter once WriteTo has finished writing the
                // whole document into it.
                output = stringWriter.ToString();
                xmlTextWriter.Close();

                stringWriter.Close();
            }

            return (output);
        }
    }
}
