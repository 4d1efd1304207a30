/*
 * Integer codes for sound areas on the heart, lungs and bowel, plus preset codes per group; each
 * preset value sits just below its group's area values.
 */
namespace Legacy
{
 public enum SoundAreaEnum
{
	HeartAortic=30,
	HeartPulmonary=32,
	HeartTricuspid=34,
	HeartMitral=36,
	LungLeftAnteriorUpper=41,
	LungLeftAnteriorLower=43,
	LungLeftPosteriorUpper=47,
	LungLeftPosteriorLower=49,
	LungRightAnteriorUpper=56,
	LungRightAnteriorMiddle=58,
	LungRightAnteriorLower=60,
	LungRightPosteriorUpper=64,
	LungRightPosteriorLower=66,
	BowelWhole=71,
	BowelLeftUpper=74,
	BowelLeftLower=76,
	BowelRightUpper=78,
	BowelRightLower=80,
    /// <summary>
    /// Listed last, but 28 is the lowest heart area, just above preset Heart=27.
    /// </summary>
    HeartWhole=28
}

public enum SoundPresetEnum
{
    Heart=27,
    LungLeft = 38,
	LungRight=53,
    Bowel=70
}
}
