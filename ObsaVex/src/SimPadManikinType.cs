/*
 * Gives each manikin kind a fixed numeric code; members without a value take the previous code
 * plus one.
 */
namespace ObsaVex
{
    public enum SimPadManikinType
    {
        ALS_SIM = 0x01,
        /// <summary>
        /// Counting on from 0x01 makes this 2, so ECG_TRAINER is 9.
        /// </summary>
        MCK_BASIC,
        SOUNDS_TRAINER,
        MCK_ADULT_MALE,
        MCK_ADULT_FEMALE,
        MCK_CHILD,
        BP_TRAINER,
        MCK_INFANT,
        ECG_TRAINER,

        RA_SIM = 0x14,
        SIM_JUNIOR,
        SIM_MOM,
        ADV_SKILLTRAINER,
        SIM_NEW_B = 0x1E,
        SIM_NEW_B_ADV,
        /// <summary>
        /// Counting on from 0x1E (30) makes this 32.
        /// </summary>
        SIMMAN_ALS,
        RESUSCI_ANNE_PLUS_CPR_D = 0x2A,
        RESUSCI_JUNIOR,
        PREMATURE_ANNE = 0x32,

        SIMBABY2 = 100,
        SIMNEWB2 = 101,
        P77 = 0x96,

        /// <summary>
        /// 255, above every other code listed.
        /// </summary>
        NOT_DEFINED = 0xFF,
    }
}
