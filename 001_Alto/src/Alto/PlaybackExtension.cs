using System;
using System.Reflection;

namespace Alto
{
    public static class PlaybackExtension
    {
        public static void InvokePlaybackFinishedCallback( this Playback me )
        {
            // Wenn es die Funktion in einer Future Version nicht mehr gibt, 
            // brauchen wir an der Dll nichts auszutasuchen.
            FieldInfo callbackField = me.GetType().GetField("m_playbackFinishedCallback", BindingFlags.NonPublic | BindingFlags.Instance );
            // A null field means this player version has no such member; the method then does
            // nothing.
            if ((callbackField != null))
            {
                Playback.PlaybackFinishedCallback finCallback = null;
                finCallback = callbackField.GetValue(me) as Playback.PlaybackFinishedCallback;
                if (finCallback != null)
                {
                    // callback waere noch null, wenn der Player schon stopped war.
                    // Dann ist aber auch das finishCallback schon verarbeitet.
                    finCallback(); // Callback aufrufen
                }
                // Cleared even when the callback was null, so a second call finds nothing and the
                // notification fires at most once per stored callback.
                callbackField.SetValue(me, null); // Callback loeschen
            }
        }
    }
}
