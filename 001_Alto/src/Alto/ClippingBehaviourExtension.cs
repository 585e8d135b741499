/*
 * Converts the loudness equalizer's clipping behaviour values to display labels and back. This
 * lets a UI show text while the code keeps the enum. The two switches must stay mirror images,
 * because each label ToFriendlyString returns is the exact key TextToClippingBehaviour accepts.
 */
namespace Alto
{
    using System;



    public static class ClippingBehaviourExtension
    {
        //============================================================
        public static string ToFriendlyString(this LoudnessEqualizerParameters.ClippingBehaviour me)
        //============================================================
        {
            switch (me)
            {
                case LoudnessEqualizerParameters.ClippingBehaviour.AbortProcessing:
                    return "Abort";
                case LoudnessEqualizerParameters.ClippingBehaviour.Clip:
                    return "Clip";
                case LoudnessEqualizerParameters.ClippingBehaviour.ClipAndWarn:
                    return "Clip And Warn";
                default:
                    // Any value outside the three named members, such as an integer cast to the
                    // enum, throws instead of producing a label.
                    throw new ArgumentException();
            }
        }

        //============================================================
        public static LoudnessEqualizerParameters.ClippingBehaviour TextToClippingBehaviour(this String text)
        //============================================================
        {
            // Matching is exact and case-sensitive, so "clip and warn" or a label with a trailing
            // space falls through to the exception.
            switch (text)
            {
                case "Abort":
                    return LoudnessEqualizerParameters.ClippingBehaviour.AbortProcessing;
                case "Clip":
                    return LoudnessEqualizerParameters.ClippingBehaviour.Clip;
                case "Clip And Warn":
                    return LoudnessEqualizerParameters.ClippingBehaviour.ClipAndWarn;
                default:
                    throw new ArgumentException();
            }
        }
    }
}
