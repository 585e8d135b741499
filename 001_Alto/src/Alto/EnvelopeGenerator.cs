using System;
using System.Drawing;

namespace Alto
{
    public static class EnvelopeGenerator
    {
      public const string ENVELOPE_FADE_OUT = "Fade out";
      public const string ENVELOPE_SOFT_EXPONENTIAL_RELEASE = "Soft exponential release";
      public const string ENVELOPE_HARD_EXPONENTIAL_RELEASE = "Hard exponential release";
      public const string ENVELOPE_HALF_SINE_RELEASE = "Half-Sine release";
      public const string ENVELOPE_MODULATED_SINE = "Modulated sine";
      public const string ENVELOPE_EXPONENTIAL_ATTACK_RELEASE = "Exponential Attack-Release";
      public static readonly string[] ENVELOPE_NAMES = new string[] { ENVELOPE_FADE_OUT, ENVELOPE_SOFT_EXPONENTIAL_RELEASE, ENVELOPE_HARD_EXPONENTIAL_RELEASE, ENVELOPE_HALF_SINE_RELEASE, ENVELOPE_MODULATED_SINE,
      ENVELOPE_EXPONENTIAL_ATTACK_RELEASE};

      //Custom Envelope-Definitions here:
      public static PointF[] GetFadeOutEnvelope()
      {
        PointF[] m_env = new PointF[2];
        m_env[0] = new PointF(0.0f, 1.0f);
        m_env[1] = new PointF(1.0f, 0.0f);
        return m_env;
      }

      /// <summary>
      /// returns an envelope with a soft exponential release
      /// </summary>
      /// <returns></returns>
      public static PointF[] GetSoftExponentialReleaseEnvelope()
      {
        PointF[] m_env = new PointF[10];
        for (int i = 0; i < m_env.Length; i++)
        {
          // Dividing by Length - 1 makes the first X exactly 0 and the last exactly 1.
          float x = (float)i / (float)(m_env.Length - 1);
          // Equals e^(-7x): 1 at x = 0 and about 0.0009 at x = 1, so the end never reaches zero.
          float y = (float)(Math.Exp(7 * (1 - x)) / Math.Exp(7));
          m_env[i] = new PointF(x, y);
        }
        return m_env;
      }

      /// <summary>
      /// returns an envelope with a harder exponential release
      /// </summary>
      /// <returns></returns>
      public static PointF[] GetHardExponentialReleaseEnvelope()
      {
        PointF[] m_env = new PointF[10];
        for (int i = 0; i < m_env.Length; i++)
        {
          float x = (float)i / (float)(m_env.Length - 1);
          // Equals e^(-15x), ending near 3e-7 rather than zero.
          float y = (float)(Math.Exp(15 * (1 - x)) / Math.Exp(15));
          m_env[i] = new PointF(x, y);
        }
        return m_env;
      }

      /// <summary>
      /// returns an envelope shaped like a quarter sine wave
      /// </summary>
      /// <returns></returns>
      public static PointF[] GetHalfSineReleaseEnvelope()
      {
        PointF[] m_env = new PointF[10];
        for (int i = 0; i < m_env.Length; i++)
        {
          float x = (float)i / (float)(m_env.Length - 1);
          // Equals 1 - sin(pi/2 * x), falling from 1 at x = 0 to 0 at x = 1.
          float y = 1.0f + (float)Math.Cos((Math.PI / 2.0d) * x + (Math.PI / 2.0d));
          m_env[i] = new PointF(x, y);
        }
        return m_env;
      }

      /// <summary>
      /// returns a release envelope shaped like a full sine wave that has been shaped by an exponential envelope
      /// </summary>
      /// <returns></returns>
      public static PointF[] GetModulatedSineEnvelope()
      {
        PointF[] m_env = new PointF[30];
        for (int i = 0; i < m_env.Length; i++)
        {
          float x = (float)i / (float)(m_env.Length - 1);
          float y = (float)(Math.Exp(5 * (1 - x)) / Math.Exp(5));
          // Equals 0.5 - 0.5 * cos(2 pi y): 0 where y is 1 (the start), peak 1 where y is 0.5.
          y = 0.5f + (float)Math.Cos(Math.PI + 2.0d * Math.PI * y) * 0.5f;
          m_env[i] = new PointF(x, y);
        }
        return m_env;
      }

      /// <summary>
      /// returns an envelope with a rising hard exponential and a falling slow exponential phase
      /// </summary>
      /// <returns></returns>
      public static PointF[] GetExponentialAttackReleaseEnvelope()
      {
        // 17 points: 9 for the attack, then 8 for the release.
        PointF[] env = new PointF[2 * 7 + 3];
        // hsize = ceil(17 / 2.0) = 9, so attack indices 0..8 and release indices 9..16 fill the
        // array exactly.
        int hsize = (int)Math.Ceiling(env.Length / 2.0d);

        for (int i = 0; i < hsize; i++)
        {
          // attack part
          float x = (float)i / (float)(hsize - 1);
          float y = (float)(Math.Exp(15.0f * x) / Math.Exp(15.0f));
          // Attack X is squeezed into 0..0.5; Y rises from e^-15 to 1 at index 8.
          env[i] = new PointF(x * 0.5f, y);
        }
        // release part
        for (int i = 1; i < hsize; i++) //skip max-point of envelope, to avoid abuptniss in direction
        {
          float x = (float)i / (float)(hsize - 1);
          float y = (float)(Math.Exp(7 * (1 - x)) / Math.Exp(7));
          // Release X runs from just past 0.5 up to 1; i + hsize - 1 starts at index 9, right
          // after the peak.
          env[i + hsize - 1] = new PointF(0.5f * x + 0.5f, y);
        }
        // remove steep attack phase
        PointF[] fixed_env = new PointF[env.Length - 5];
        for (int i = 0; i < fixed_env.Length; i++)
        {
          // X is respaced evenly over 0..1, so the shorter attack now takes a wider share of the
          // time axis than in env.
          fixed_env[i].X = (float)i / (float)(fixed_env.Length - 1);
          fixed_env[i].Y = env[5+i].Y;
        }

        return fixed_env;
      }

      /// <summary>
      /// Returns a random envelope
      /// </summary>
      /// <param name="numberOfNodes">Number of nodes to which the envelop should at least contain</param>
      /// <returns></returns>
      public static PointF[] GetRandomEnvelope(uint numberOfNodes)
      {
        // Length is 2 to numberOfNodes + 2 inclusive, because Next returns 0..numberOfNodes;
        // numberOfNodes 0 gives exactly two points.
        PointF[] env = new PointF[m_s_random.Next((int)numberOfNodes + 1) + 2];
        for (int i = 0; i < env.Length; i++)
        {
          float x = (float)i / (float)(env.Length - 1);
          env[i] = new PointF(x, (float)m_s_random.NextDouble());
        }
        return env;
      }

      /// <summary>
      /// One shared instance, so calls in quick succession do not start from the same time-based
      /// seed.
      /// </summary>
      private static System.Random m_s_random = new System.Random();
    }

}
