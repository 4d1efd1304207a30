// Stand-in for the manikin capabilities libraries Zalrevel.ManikinCapabilitiesLib and
// Zalrevel.ManikinCapabilitiesHelper, which no package registry serves: the manikin names, their
// age groups and the units their responses are reported in.
using System.Collections.Generic;
using System.Linq;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;

namespace Zalrevel.ManikinCapabilitiesLib
{
    public class Enumerations
    {
        public enum ManikinNameEnum
        {
            NONE,
            ERROR,
            SimMan,
            SimMan3G,
            SimBaby,
            SimBaby2,
            SimBaby3G,
            SimJunior,
            SimNewB,
            SimNewB2,
            SimAirway,
            SimNewborn,
            SimAdultTorsoLDAT,
            SimAdultTorsoLDAT2,
            SimAdultTorsoStair,
            SimChild,
            SimNeonatal
        }

        public static string ManikinNameEnumToString(ManikinNameEnum manikin)
        {
            return manikin.ToString();
        }
    }
}

namespace Zalrevel.ManikinCapabilitiesHelper
{
    public class ManikinCapabilitiesModel
    {
        private static readonly ManikinCapabilitiesModel instance = new ManikinCapabilitiesModel();

        private readonly Dictionary<string, ManikinNameEnum[]> groups = new Dictionary<string, ManikinNameEnum[]>
        {
            { "Infant", new[] { ManikinNameEnum.SimBaby, ManikinNameEnum.SimBaby2, ManikinNameEnum.SimBaby3G, ManikinNameEnum.SimNewB, ManikinNameEnum.SimNewB2, ManikinNameEnum.SimNewborn, ManikinNameEnum.SimNeonatal } },
            { "Child", new[] { ManikinNameEnum.SimJunior, ManikinNameEnum.SimChild } },
        };

        public static ManikinCapabilitiesModel get()
        {
            return instance;
        }

        /// <summary>
        /// The manikins of a group such as "Infant" or "Child"; none for an unknown group.
        /// </summary>
        public List<ManikinNameEnum> GetGroup(string group)
        {
            return groups.TryGetValue(group, out var manikins) ? manikins.ToList() : new List<ManikinNameEnum>();
        }

        /// <summary>
        /// The units that the manikins report response values in.
        /// </summary>
        public List<string> GetResponseValueUnits()
        {
            return new List<string> { "bpm", "/min", "mmHg", "%", "ml", "s" };
        }
    }
}
