using System;
using System.Collections.Generic;
using System.Linq;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;

namespace ObsaVex
{
    /// <summary>
    /// The numeric code that a manikin type travels as between clients: the code SimPadManikinType
    /// fixes for it, else 0x100 plus its ManikinNameEnum value, above every SimPad code.
    /// </summary>
    public static class ManikinTypeManager
    {
        private const int OwnCodeBase = 0x100;

        private static readonly Dictionary<ManikinNameEnum, SimPadManikinType> simPadTypes = new Dictionary<ManikinNameEnum, SimPadManikinType>
        {
            { ManikinNameEnum.NONE, SimPadManikinType.NOT_DEFINED },
            { ManikinNameEnum.SimJunior, SimPadManikinType.SIM_JUNIOR },
            { ManikinNameEnum.SimNewB, SimPadManikinType.SIM_NEW_B },
            { ManikinNameEnum.SimBaby2, SimPadManikinType.SIMBABY2 },
            { ManikinNameEnum.SimNewB2, SimPadManikinType.SIMNEWB2 },
        };

        public static int GetManikinIntFromType(ManikinNameEnum type)
        {
            return simPadTypes.TryGetValue(type, out SimPadManikinType code) ? (int)code : OwnCodeBase + (int)type;
        }

        /// <summary>
        /// The manikin type of a code; ERROR for an unknown code.
        /// </summary>
        public static ManikinNameEnum GetManikinTypeFromInt(int code)
        {
            foreach (KeyValuePair<ManikinNameEnum, SimPadManikinType> type in simPadTypes.Where(t => (int)t.Value == code))
                return type.Key;
            if (code > OwnCodeBase && Enum.IsDefined(typeof(ManikinNameEnum), code - OwnCodeBase) && !simPadTypes.ContainsKey((ManikinNameEnum)(code - OwnCodeBase)))
                return (ManikinNameEnum)(code - OwnCodeBase);
            return ManikinNameEnum.ERROR;
        }
    }
}
