/*
 * Builds the skill catalogue from a skill tree response. Each group row carries a group name and a
 * nested rowset of skills, and every skill becomes a Skill with its attributes, required skills
 * and bonuses. Skills are stored in order in Data and keyed by TypeID in DataDictionary. After all
 * rows are read, a second pass links each SkillRequired to its Skill through FindEntry, so a
 * requirement can point at a skill that appears later in the response.
 */
namespace SelraZo.Live.Generic
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Utility;

    public class SkillTreeApi : EveApiBase
    {
        private List<Skill> data = new List<Skill>();
        private Dictionary<int, Skill> dataDictionary = new Dictionary<int, Skill>();

        public Skill FindEntry(int id)
        {
            if (this.dataDictionary.ContainsKey(id))
            {
                return this.dataDictionary[id];
            }
            return null;
        }

        /// <summary>
        /// Processing has two phases: parse every group and skill first, then resolve the
        /// required-skill links against the finished dictionary.
        /// </summary>
        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                this.data = new List<Skill>();
                this.dataDictionary = new Dictionary<int, Skill>();
            }
            // Created fresh on every call; it maps groupID to name only for the skills read in
            // this call.
            Dictionary<int, string> groupDictionary = new Dictionary<int, string>();
            XmlNode resultRowSet = resultNode["rowset"];
            foreach (XmlNode skillGroupNode in resultRowSet.ChildNodes)
            {
                // Indexes the attribute collection directly, so a group row without groupName or
                // groupID throws. int.Parse also throws on a non-numeric ID.
                string groupName = skillGroupNode.Attributes["groupName"].Value;
                int groupId = int.Parse(skillGroupNode.Attributes["groupID"].Value);
                // If the same groupID appears twice, the first name read is the one kept.
                if (!groupDictionary.ContainsKey(groupId))
                {
                    groupDictionary.Add(groupId, groupName);
                }
                XmlNode skillRowSet = skillGroupNode["rowset"];
                foreach (XmlNode skillNode in skillRowSet.ChildNodes)
                {
                    // GroupName is looked up through the skill's own groupID attribute. That ID
                    // must belong to a group already read, or the dictionary lookup throws
                    // KeyNotFoundException.
                    Skill skill = new Skill {
                        Name = EveApiBase.ReadXmlString(skillNode, "typeName"), TypeID = EveApiBase.ReadXmlInt32(skillNode, "typeID"), GroupName = groupDictionary[EveApiBase.ReadXmlInt32(skillNode, "groupID")], Description = EveApiBase.ReadXmlString(skillNode, "description"), Rank = EveApiBase.ReadXmlInt32(skillNode, "rank"), IsPublished = EveApiBase.ReadXmlBool(skillNode, "published")
                    };
                    XmlNode tmp = skillNode["requiredAttributes"];
                    if (tmp != null)
                    {
                        tmp = tmp["primaryAttribute"];
                        if (tmp != null)
                        {
                            // Enum.Parse with ignoreCase true matches the element text to a
                            // CharacterAttribute member regardless of letter case, and throws
                            // ArgumentException for any other text. If the element is missing, the
                            // attribute keeps its default value.
                            skill.AttributePrimary = (CharacterAttribute) Enum.Parse(typeof(CharacterAttribute), tmp.InnerText, true);
                        }
                    }
                    tmp = skillNode["requiredAttributes"];
                    if (tmp != null)
                    {
                        tmp = tmp["secondaryAttribute"];
                        if (tmp != null)
                        {
                            skill.AttributeSecondary = (CharacterAttribute) Enum.Parse(typeof(CharacterAttribute), tmp.InnerText, true);
                        }
                    }
                    XmlNode requiredSkillsNode = null;
                    XmlNode skillBonusNode = null;
                    // Finds the rowset children by their name attribute. If a name repeats, the
                    // last rowset with it wins, and continue skips the second comparison once a
                    // match is found.
                    foreach (XmlNode child in skillNode.ChildNodes)
                    {
                        if (child.Name == "rowset")
                        {
                            if (EveApiBase.ReadXmlString(child, "name") == "requiredSkills")
                            {
                                requiredSkillsNode = child;
                                continue;
                            }
                            if (EveApiBase.ReadXmlString(child, "name") == "skillBonusCollection")
                            {
                                skillBonusNode = child;
                            }
                        }
                    }
                    // If the skill has no requiredSkills rowset, requiredSkillsNode is null and
                    // this loop throws. The bonus loop below behaves the same way, so each skill
                    // needs both rowsets.
                    foreach (XmlNode requiredSkillNode in requiredSkillsNode.ChildNodes)
                    {
                        Skill.SkillRequired req = new Skill.SkillRequired {
                            TypeID = EveApiBase.ReadXmlInt32(requiredSkillNode, "typeID"), Level = EveApiBase.ReadXmlInt32(requiredSkillNode, "skillLevel")
                        };
                        skill.RequiredSkills.Add(req);
                    }
                    foreach (XmlNode bonusNode in skillBonusNode.ChildNodes)
                    {
                        Skill.SkillBonus bonus = new Skill.SkillBonus {
                            BonusType = EveApiBase.ReadXmlString(bonusNode, "bonusType"), BonusValue = EveApiBase.ReadXmlDouble(bonusNode, "bonusValue")
                        };
                        skill.Boni.Add(bonus);
                    }
                    this.data.Add(skill);
                    // Adding a TypeID already in the dictionary throws ArgumentException. With
                    // clearExistingData false, this also applies to skills stored by an earlier
                    // call.
                    this.dataDictionary.Add(skill.TypeID, skill);
                }
            }
            // Runs over all of Data, so skills kept from earlier calls are relinked as well. A
            // requirement whose TypeID is not in the catalogue gets a null Type.
            foreach (Skill s in this.data)
            {
                foreach (Skill.SkillRequired req in s.RequiredSkills)
                {
                    req.Type = this.FindEntry(req.TypeID);
                }
            }
        }

        public List<Skill> Data
        {
            get
            {
                return this.data;
            }
        }

        public Dictionary<int, Skill> DataDictionary
        {
            get
            {
                return this.dataDictionary;
            }
        }

        protected override string RelativePath
        {
            get
            {
                return "/eve/SkillTree.xml.aspx";
            }
        }
    }
}
