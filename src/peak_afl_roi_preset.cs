/// <summary>
/// Enum with one member, PEAK_AFL_ROI_PRESET_CENTER, which takes the value 0.
/// </summary>
public enum peak_afl_roi_preset {
  PEAK_AFL_ROI_PRESET_CENTER
}
