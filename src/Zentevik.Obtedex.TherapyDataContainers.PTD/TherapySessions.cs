namespace Zentevik.Obtedex.TherapyDataContainers.PTD
{
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// The therapy sessions of one interaction with a device.
    /// </summary>
    public class TherapySessions : IEnumerable<TherapySession>
    {
        /// <summary>
        /// Stores the kind of interaction the sessions came from.
        /// </summary>
        private InteractionTypes interactionType;

        /// <summary>
        /// Stores the sessions.
        /// </summary>
        private List<TherapySession> sessions;

        /// <summary>
        /// Initializes a new instance of the TherapySessions class.
        /// </summary>
        /// <param name="interactionType">The kind of interaction the sessions came from.</param>
        public TherapySessions(InteractionTypes interactionType)
        {
            this.interactionType = interactionType;
            this.sessions = new List<TherapySession>();
        }

        /// <summary>
        /// Adds a session.
        /// </summary>
        /// <param name="session">Session to add.</param>
        public void Add(TherapySession session)
        {
            this.sessions.Add(session);
        }

        /// <summary>
        /// Returns an iterator for the sessions.
        /// </summary>
        /// <returns>An iterator for the sessions.</returns>
        public IEnumerator<TherapySession> GetEnumerator()
        {
            return this.sessions.GetEnumerator();
        }

        /// <summary>
        /// Returns an iterator for the sessions.
        /// </summary>
        /// <returns>An iterator for the sessions.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.sessions.GetEnumerator();
        }

        /// <summary>
        /// Returns an XML representation of the sessions.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            XmlElement sessionsNode = document.CreateElement("TherapySessions");
            sessionsNode.SetAttribute("InteractionType", this.interactionType.ToString());
            sessionsNode.SetAttribute("Count", this.sessions.Count.ToString());
            foreach (TherapySession session in this.sessions)
            {
                sessionsNode.AppendChild(session.ToXml(document));
            }

            return sessionsNode;
        }
    }
}
