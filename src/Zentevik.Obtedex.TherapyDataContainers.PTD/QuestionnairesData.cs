namespace Zentevik.Obtedex.TherapyDataContainers.PTD
{
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// The questionnaires stored with a download.
    /// </summary>
    public class QuestionnairesData
    {
        /// <summary>
        /// Initializes a new instance of the QuestionnairesData class.
        /// </summary>
        public QuestionnairesData()
        {
            this.Questionnaires = new List<QuestionnaireData>();
        }

        /// <summary>
        /// Gets the questionnaires.
        /// </summary>
        public List<QuestionnaireData> Questionnaires { get; private set; }

        /// <summary>
        /// Returns an XML representation of the questionnaires.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            XmlElement questionnairesNode = document.CreateElement("QuestionnairesData");
            questionnairesNode.SetAttribute("Count", this.Questionnaires.Count.ToString());
            foreach (QuestionnaireData questionnaire in this.Questionnaires)
            {
                questionnairesNode.AppendChild(document.CreateElement("QuestionnaireData"));
            }

            return questionnairesNode;
        }
    }
}
