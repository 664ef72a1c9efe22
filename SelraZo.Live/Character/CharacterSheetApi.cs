/*
 * Turns a character sheet XML result into one CharacterSheet object held in the data field, then
 * links the raw IDs it read to richer objects in two later passes. ProcessXmlData must run first:
 * it reads the scalar fields and attributes, then fills the skill, certificate, role, title, jump
 * clone and implant collections from named rowsets. ResolveLiveReferences then attaches skill
 * definitions from a SkillTreeApi. ResolveCoreReferences looks up the faction, home station and
 * implant types in a DataCore. Both resolve passes do nothing while the data field is still null.
 */
using System;
using System.Linq;
using System.Xml;

using SelraZo.Live.Corporation;
using SelraZo.Live.Generic;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// Retrieves the character sheet information for the specified character
    /// </summary>
    public class CharacterSheetApi : AuthenticatedEveApi
    {
        #region Private Members
        /// <summary>
        /// Stays null until ProcessXmlData is called with clearExistingData set to true, so the
        /// first call must pass true or the field assignments that follow have no object to write
        /// to.
        /// </summary>
        private CharacterSheet data = null;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <value>The data.</value>
        public CharacterSheet Data
        {
            get
            {
                return data;
            }
        }

        protected override string RelativePath
        {
            get { return "/char/CharacterSheet.xml.aspx"; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// When clearExistingData is false, the scalar fields are overwritten but every rowset
        /// entry is appended to the collections already held, so repeated calls without clearing
        /// build up duplicate skills, clones and implants.
        /// </summary>
        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                data = new CharacterSheet();
            }

            data.CharacterID = ReadXmlInt64(resultNode, "characterID");
            data.Name = ReadXmlString(resultNode, "name");
            data.DateOfBirth = ReadXmlDateTime(resultNode, "DoB");
            data.Race = ReadXmlString(resultNode, "race");
            data.Bloodline = ReadXmlString(resultNode, "bloodLine");
            data.Ancestry = ReadXmlString(resultNode, "ancestry");
            data.Gender = ReadXmlString(resultNode, "gender");
            data.CorporationName = ReadXmlString(resultNode, "corporationName");
            data.CorporationID = ReadXmlInt64(resultNode, "corporationID");
            data.FactionID = ReadXmlInt32(resultNode, "factionID");
            data.Balance = ReadXmlDecimal(resultNode, "balance");
            data.HomeStationID = ReadXmlInt32(resultNode, "homeStationID");
            data.FreeSkillPoints = ReadXmlInt32(resultNode, "freeSkillPoints");
            data.LastRespecDate = ReadXmlDateTime(resultNode, "lastRespecDate");
            data.LastTimedRespec = ReadXmlDateTime(resultNode, "lastTimedRespec");
            data.FreeRespecs = ReadXmlInt32(resultNode, "freeRespecs");
            data.CloneJumpDate = ReadXmlDateTime(resultNode, "cloneJumpDate");
            data.JumpActivation = ReadXmlDateTime(resultNode, "jumpActivation");
            data.JumpFatigue = ReadXmlDateTime(resultNode, "jumpFatigue");
            data.JumpLastUpdate = ReadXmlDateTime(resultNode, "jumpLastUpdate");
            data.RemoteStationDate = ReadXmlDateTime(resultNode, "remoteStationDate");

            // The five attribute values sit in a child element named attributes rather than on the
            // result node itself, so they are read relative to that element.
            XmlNode attributes = resultNode["attributes"];
            data.AttributeIntelligence = ReadXmlInt32(attributes, "intelligence");
            data.AttributeMemory = ReadXmlInt32(attributes, "memory");
            data.AttributeCharisma = ReadXmlInt32(attributes, "charisma");
            data.AttributePerception = ReadXmlInt32(attributes, "perception");
            data.AttributeWillpower = ReadXmlInt32(attributes, "willpower");

            // Learned skills
            XmlNode rowsetSkills = resultNode.SelectSingleNode("//rowset[@name='skills']");
            // The XPath starts with //, so the search runs from the root of the whole document,
            // not only below resultNode, and takes the first rowset with this name anywhere; when
            // the rowset is absent the collection is left unchanged.
            if (rowsetSkills != null)
            {
                foreach (XmlNode child in rowsetSkills)
                {
                    // Each learned skill is given the sheet it belongs to, so the skill can refer
                    // back to its owner.
                    CharacterSheet.LearnedSkill skill = new CharacterSheet.LearnedSkill(data);

                    skill.SkillTypeID  = ReadXmlInt32(child, "typeID");
                    // The level attribute is read only when it is present; otherwise Level keeps
                    // the default set by LearnedSkill.
                    if (child.Attributes["level"] != null) skill.Level = ReadXmlInt32(child, "level");
                    skill.SkillPoints  = ReadXmlInt32(child, "skillpoints");

                    data.Skills.Add(skill);
                }
            }


            // Learned certificates
            XmlNode rowsetCertificates = resultNode.SelectSingleNode("//rowset[@name='certificates']");
            if (rowsetCertificates != null)
            {
                foreach (XmlNode child in rowsetCertificates)
                {
                    CharacterSheet.LearnedCertificate certificate = new CharacterSheet.LearnedCertificate();

                    certificate.CertificateID  = ReadXmlInt32(child, "certificateID");

                    data.Certificates.Add(certificate);
                }
            }


            // corporationRoles
            XmlNode rowsetCorporationRoles = resultNode.SelectSingleNode("//rowset[@name='corporationRoles']");
            if (rowsetCorporationRoles != null)
            {
                foreach (XmlNode child in rowsetCorporationRoles)
                {
                    long roleID = ReadXmlInt64(child, "roleID");
                    string roleName = ReadXmlString(child, "roleName");

                    // The numeric roleID is cast straight to CorporationUserRoles with no check
                    // that it is a defined member, so unknown values are stored as they are, each
                    // paired with its role name.
                    data.CorporationRoles.Add((CorporationUserRoles)roleID, roleName);
                }
            }

            // corporationRolesAtHQ
            XmlNode rowsetCorporationRolesAtHQ = resultNode.SelectSingleNode("//rowset[@name='corporationRolesAtHQ']");
            if (rowsetCorporationRolesAtHQ != null)
            {
                foreach (XmlNode child in rowsetCorporationRolesAtHQ)
                {
                    long roleID = ReadXmlInt64(child, "roleID");
                    string roleName = ReadXmlString(child, "roleName");

                    data.CorporationRolesAtHQ.Add((CorporationUserRoles)roleID, roleName);
                }
            }

            // corporationRolesAtBase
            XmlNode rowsetCorporationRolesAtBase = resultNode.SelectSingleNode("//rowset[@name='corporationRolesAtBase']");
            if (rowsetCorporationRolesAtBase != null)
            {
                foreach (XmlNode child in rowsetCorporationRolesAtBase)
                {
                    long roleID = ReadXmlInt64(child, "roleID");
                    string roleName = ReadXmlString(child, "roleName");

                    data.CorporationRolesAtBase.Add((CorporationUserRoles)roleID, roleName);
                }
            }

            // corporationRolesAtOther
            XmlNode rowsetCorporationRolesAtOther = resultNode.SelectSingleNode("//rowset[@name='corporationRolesAtOther']");
            if (rowsetCorporationRolesAtOther != null)
            {
                foreach (XmlNode child in rowsetCorporationRolesAtOther)
                {
                    long roleID = ReadXmlInt64(child, "roleID");
                    string roleName = ReadXmlString(child, "roleName");

                    data.CorporationRolesAtOther.Add((CorporationUserRoles)roleID, roleName);
                }
            }

            // corporationTitles
            XmlNode rowsetCorporationTitles = resultNode.SelectSingleNode("//rowset[@name='corporationTitles']");
            if (rowsetCorporationTitles != null)
            {
                foreach (XmlNode child in rowsetCorporationTitles)
                {
                    long titleID = ReadXmlInt64(child, "titleID");
                    string titleName = ReadXmlString(child, "titleName");

                    // Titles are stored by their numeric ID with the title name, in the same way
                    // as the role collections above.
                    data.CorporationTitles.Add(titleID, titleName);
                }
            }

            // Jump clones
            {
                XmlNode rowsetJumpClones = resultNode.SelectSingleNode("//rowset[@name='jumpClones']");
                if (rowsetJumpClones != null)
                {
                    foreach (XmlNode child in rowsetJumpClones)
                    {
                        CharacterSheet.JumpClone jumpClone = new CharacterSheet.JumpClone();

                        jumpClone.JumpCloneID = ReadXmlInt64(child, "jumpCloneID");
                        jumpClone.Name        = ReadXmlString(child, "cloneName");
                        jumpClone.LocationID  = ReadXmlInt64(child, "locationID");


                        // Build implants from within the copy
                        XmlNode rowsetJumpCloneImplants = resultNode.SelectSingleNode("//rowset[@name='jumpCloneImplants']");
                        // The whole jumpCloneImplants rowset is searched again for every clone,
                        // and only the rows whose jumpCloneID equals this clone's ID are attached;
                        // for example, 3 clones and 10 implant rows mean 30 row reads, with each
                        // row landing under exactly one clone.
                        if (rowsetJumpCloneImplants != null)
                        {
                            foreach (XmlNode jumpCloneImplantsChild in rowsetJumpCloneImplants)
                            {
                                if (ReadXmlInt64(jumpCloneImplantsChild, "jumpCloneID") == jumpClone.JumpCloneID)
                                {
                                    CharacterSheet.Implant implant = new CharacterSheet.Implant();
                                    implant.TypeName = ReadXmlString(jumpCloneImplantsChild, "typeName");
                                    implant.TypeID = ReadXmlInt32(jumpCloneImplantsChild, "typeID");

                                    jumpClone.Implants.Add(implant);
                                }
                            }
                        }

                        // The clone is added only after its implants have been collected, so each
                        // clone in the list already carries its own implants.
                        data.JumpClones.Add(jumpClone);
                    }
                }
            }


            // Implants
            {
                // These are the implants of the character's current body, kept separate from the
                // per-clone lists built above.
                XmlNode rowsetImplants = resultNode.SelectSingleNode("//rowset[@name='implants']");
                if (rowsetImplants != null)
                {
                    foreach (XmlNode child in rowsetImplants)
                    {
                        CharacterSheet.Implant implant = new CharacterSheet.Implant();
                        implant.TypeName = ReadXmlString(child, "typeName");
                        implant.TypeID   = ReadXmlInt32(child, "typeID");

                        data.Implants.Add(implant);
                    }
                }
            }
        }

        /// <summary>
        /// Needs resolveApis[0] to be a SkillTreeApi; an empty array raises an index error, and any
        /// other type raises ArgumentException only after the base class has already done its own
        /// resolving.
        /// </summary>
        public override void ResolveLiveReferences(EveApiBase[] resolveApis)
        {
            if (Data != null)
            {
                base.ResolveLiveReferences(resolveApis);

                SkillTreeApi skillTree = resolveApis[0] as SkillTreeApi;
                if (skillTree == null) throw new ArgumentException("First parameter needs to be a SkillTreeApi.");

                foreach (CharacterSheet.LearnedSkill learnedSkill in Data.Skills)
                {
                    // Each learned skill gets whatever the skill tree returns for its stored type
                    // ID, so skills whose ID the tree does not hold get that lookup's result
                    // rather than a definition.
                    learnedSkill.Skill = skillTree.FindEntry(learnedSkill.SkillTypeID);
                }
            }
        }

        /// <summary>
        /// Fills in the object references that ProcessXmlData left as bare IDs, using the faction,
        /// station and product type lookups of the given DataCore.
        /// </summary>
        public override void ResolveCoreReferences(SelraZo.DataCore dataCore)
        {
            if (Data != null)
            {
                // The faction and home station lookups use the integer IDs read from factionID and
                // homeStationID.
                data.Faction = dataCore.FindFaction(data.FactionID);
                data.HomeStation = dataCore.FindStation(data.HomeStationID);

                foreach (CharacterSheet.Implant implant in data.Implants)
                {
                    implant.Type = dataCore.FindProductType(implant.TypeID);
                }
                // Jump clone implants are separate Implant objects from the current ones, so their
                // types must be resolved in this second loop or they would stay unset.
                foreach (CharacterSheet.JumpClone jumpClone in data.JumpClones)
                {
                    foreach (CharacterSheet.Implant implant in jumpClone.Implants)
                    {
                        implant.Type = dataCore.FindProductType(implant.TypeID);
                    }
                }
            }
        }


        #endregion Public Methods
    }
}
