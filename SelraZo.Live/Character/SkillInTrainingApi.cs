using System;
using System.Xml;
using SelraZo.Live.Generic;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// Retrieves the skill that the character is currently training.
    /// </summary>
    /// <remarks>
    /// The actual total skill points for the specified skill may be higher (than the value returned by
    /// this call) if the characters skills have been modified since the last API data update.
    /// </remarks>
    public class SkillInTrainingApi : AuthenticatedEveApi
    {
        private SkillInTraining data;

        /// <summary>
        /// Processes the returned XML data from an API call into a custom data structure.
        /// </summary>
        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // A fresh object is created when clearing or when there is none yet. Otherwise the
            // fields of the existing instance are overwritten.
            if (clearExistingData || this.data == null)
                this.data = new SkillInTraining();

            // The string "0" means no skill is training, and Data becomes null. Callers must check
            // for null before use.
            if (ReadXmlString(resultNode, "skillInTraining") == "0")
            {
                this.data = null;
                return;
            }

            // Always reset here because this call carries no queue position.
            this.data.QueuePosition = null; // only valid for skill training api, training queue api must set the queue position manually

            // Stored only to fill the obsolete property. Nothing else uses it.
            this.data.CurrentServerTime = ReadXmlDateTime(resultNode, "currentTQTime"); // only left for compatibility
            this.data.TrainingStart = ReadXmlDateTime(resultNode, "trainingStartTime");
            this.data.TrainingEnd = ReadXmlDateTime(resultNode, "trainingEndTime");
            this.data.SkillTypeID = ReadXmlInt32(resultNode, "trainingTypeID");
            this.data.SkillPointsAtStart = ReadXmlInt32(resultNode, "trainingStartSP");
            this.data.SkillPointsTarget = ReadXmlInt32(resultNode, "trainingDestinationSP");
            this.data.TrainingToLevel = ReadXmlInt32(resultNode, "trainingToLevel");
        }

        /// <summary>
        /// Resolves all references in the API data class to their respective static data instances.
        /// </summary>
        /// <param name="resolveApis">A <see cref="SkillTreeApi"/> instance with the skill data downloaded.</param>
        public override void ResolveLiveReferences(EveApiBase[] resolveApis)
        {
            // Nothing is resolved when no skill is training, and the argument array is not
            // examined.
            if (this.Data != null)
            {
                base.ResolveLiveReferences(resolveApis);

                // resolve first index of static data parameter
                SkillTreeApi skillTree = resolveApis[0] as SkillTreeApi;
                if (skillTree == null)
                    throw new ArgumentException("First parameter needs to be a SkillTreeApi.");

                // May leave Skill null if the ID is not found in the skill tree.
                this.Data.Skill = skillTree.FindEntry(this.Data.SkillTypeID);
            }
        }

        /// <summary>
        /// Retrieves the data processed by a successful call to the API.
        /// </summary>
        public SkillInTraining Data
        {
            get { return this.data; }
        }

        /// <summary>
        /// Retrieves the relative path at which the API is located.
        /// </summary>
        protected override string RelativePath
        {
            get { return "/char/SkillInTraining.xml.aspx"; }
        }
    }
}
