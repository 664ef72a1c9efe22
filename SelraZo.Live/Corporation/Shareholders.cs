/*
 * Splits a corporation's shareholders into two lists, one of characters and one of corporations.
 * Each entry holds an ID, a name and a share count, and character holders also carry their own
 * corporation. Both lists start empty rather than null, so callers can count them without null
 * checks unless a setter assigns null. ToString reports how many holders there are, not how many
 * shares they hold.
 */
namespace SelraZo.Live.Corporation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// The nested holder types below are reached as Shareholders.CharacterShareHolder and
    /// Shareholders.CorporationShareHolder.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Shareholders
    {
        /// <summary>
        /// Initialised here so a new instance always has two empty lists to add to.
        /// </summary>
        private List<CharacterShareHolder> characters = new List<CharacterShareHolder>();
        private List<CorporationShareHolder> corporations = new List<CorporationShareHolder>();

        public override string ToString()
        {
            // Counts list entries, so a holder listed twice counts twice. For example, 1200
            // characters and 3 corporations give "1,203 shareholders" under an en-US culture,
            // since "N0" adds group separators and no decimals.
            return (this.Characters.Count + this.Corporations.Count).ToString("N0") + " shareholders";
        }

        public List<CharacterShareHolder> Characters
        {
            get
            {
                return this.characters;
            }
            // Assigning null here makes the outer ToString throw NullReferenceException when it
            // reads Count.
            set
            {
                this.characters = value;
            }
        }

        public List<CorporationShareHolder> Corporations
        {
            get
            {
                return this.corporations;
            }
            set
            {
                this.corporations = value;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class CharacterShareHolder
        {
            /// <summary>
            /// The character's own corporation, which is not the corporation whose shares are being
            /// listed.
            /// </summary>
            private long corporationId;
            private string corporationName;
            private long id;
            private string name;
            /// <summary>
            /// Shares is long, so very large holdings fit without overflow.
            /// </summary>
            private long shares;

            /// <summary>
            /// Reads the name field directly and Shares through its property. A null name yields
            /// output such as ": 500".
            /// </summary>
            public override string ToString()
            {
                return this.name + ": " + this.Shares;
            }

            public long CorporationId
            {
                get
                {
                    return this.corporationId;
                }
                set
                {
                    this.corporationId = value;
                }
            }

            public string CorporationName
            {
                get
                {
                    return this.corporationName;
                }
                set
                {
                    this.corporationName = value;
                }
            }

            public long Id
            {
                get
                {
                    return this.id;
                }
                set
                {
                    this.id = value;
                }
            }

            public string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }
            }

            public long Shares
            {
                get
                {
                    return this.shares;
                }
                set
                {
                    this.shares = value;
                }
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class CorporationShareHolder
        {
            private long id;
            private string name;
            private long shares;

            public override string ToString()
            {
                // Same format as the character holder: name, colon, share count.
                return this.name + ": " + this.Shares;
            }

            public long Id
            {
                get
                {
                    return this.id;
                }
                set
                {
                    this.id = value;
                }
            }

            public string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }
            }

            public long Shares
            {
                get
                {
                    return this.shares;
                }
                set
                {
                    this.shares = value;
                }
            }
        }
    }
}
