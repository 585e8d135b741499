/*
 * Holds an envelope as a list of normalized points, X for time and Y for level, stored in m_value
 * as a List<PointF>. The constructor builds a default shape that depends on the envelope type.
 * Random replaces the list either with sorted random points or with 30 points from
 * CubicSpline.FitParametric. Write emits one Data element per point using invariant-culture
 * numbers, and Read rebuilds the list from every child node's Time and Level attributes.
 * GetConstructorParameterArray and SetDataFromParameter let the UI rebuild or copy the parameter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;
using Alto;
using VelteNex.DSP;

namespace VelteNex.Data
{
    public class EnvelopeParameter : Parameter
    {
        public enum EnvelopeType { FreeDrawing, ADSR };
        EnvelopeType m_type;

        // Getters/Setters
        public List<PointF> Envelope
        {
            // The cast assumes m_value holds a List<PointF>; any other type throws
            // InvalidCastException here.
            get { return (List<PointF>)m_value; }
            set { m_value = value; }
        }
        public EnvelopeType Type { get { return m_type; } set { m_type = value; } }

        public EnvelopeParameter(string name, string description, EnvelopeType type, Flags flags)
        {
            m_name = name;
            m_description = description;
            m_type = type;
            m_flags = flags;

            PointF[] defPoints;
            if (type == EnvelopeType.FreeDrawing)
            {
                // X runs from 0 to 1 in steps of 1/29. At X = 0 the raw Y is exp(5)/exp(5) = 1,
                // and cos(3π) maps it to 0. At X = 1 the raw Y is about 0.0067, which maps to
                // about 0.0004. Y peaks at 1 where the raw value is 0.5, near X ≈ 0.139, so the
                // curve rises quickly and then falls slowly.
                defPoints = new PointF[30];
                for (int i = 0; i < defPoints.Length; ++i)
                {
                    float X = (float)i / (float)(defPoints.Length - 1);
                    float Y = (float)(Math.Exp(5.0f * (1.0f - X)) / Math.Exp(5.0)); // Approximation of ADSR
                    // Shape the ADSR to have a smoother start and end
                    Y = 0.5f + (float)Math.Cos(Math.PI + 2.0 * Math.PI * Y) * 0.5f;

                    defPoints[i] = new PointF(X, Y);
                }
            }
            else
            {
                // Rises to 1 at 0.2, falls to 0.5 at 0.4, holds at 0.5 until 0.7, then reaches 0
                // at 1.0.
                defPoints = new PointF[5];
                defPoints[0] = new PointF(0.0f, 0.0f);
                defPoints[1] = new PointF(0.2f, 1.0f);
                defPoints[2] = new PointF(0.4f, 0.5f);
                defPoints[3] = new PointF(0.7f, 0.5f);
                defPoints[4] = new PointF(1.0f, 0.0f);
            }

            // Each ToList call creates its own list, so editing the current value leaves the
            // default unchanged.
            m_value = defPoints.ToList<PointF>();
            m_defValue = defPoints.ToList<PointF>();
        }

        public override void Random(ref Random random)
        {
            // Gives 2 to 11 points, so index 0 and the last index are always different.
            int nbPoints = 2 + random.Next(10);
            float[] xPoints = new float[nbPoints];
            float[] yPoints = new float[nbPoints];

            for (int i = 0; i < nbPoints; ++i)
            {
                xPoints[i] = (float)random.NextDouble();
                yPoints[i] = (float)random.NextDouble();
            }

            // Only the X values are sorted. Y keeps its draw order, which is still random.
            Array.Sort(xPoints);

            // Enforce beginning/end conditions.
            xPoints[0] = 0.0f;
            // Setting the ends after the sort keeps X non-decreasing, because every draw lies in
            // [0, 1).
            xPoints[nbPoints - 1] = 1.0f;

            if (random.Next(2) == 0) // 50% chance to use lines
            {
                // User space doesn't do cubic spline, just use all the points
                List<PointF> pfs = new List<PointF>();

                for (int i = 0; i < nbPoints; ++i)
                {
                    pfs.Add(new PointF(xPoints[i], yPoints[i]));
                }

                m_value = pfs;
            }
            else
            {
                // Fit points with a spline
                int nbOutput = 30;

                float[] xOutput;
                float[] yOutput;

                // Turns the 2 to 11 control points into exactly 30 output points.
                CubicSpline.FitParametric(xPoints, yPoints, nbOutput, out xOutput, out yOutput);

                List<PointF> pfs = new List<PointF>();

                for (int i = 0; i < nbOutput; ++i)
                {
                    pfs.Add(new PointF(xOutput[i], yOutput[i]));
                }

                m_value = pfs;
            }
        }

        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("EnvelopeParameter");
            {
                writer.WriteAttributeString("Name", this.Name);
                // Read does not restore Type, so m_type stays as it was constructed.
                writer.WriteAttributeString("Type", Type.ToString());

                // Values
                foreach (PointF pointF in Envelope)
                {
                    writer.WriteStartElement("Data");
                    writer.WriteAttributeString("Time", pointF.X.ToString(CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("Level", pointF.Y.ToString(CultureInfo.InvariantCulture));
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
        }

        public override void Read(XmlNode node)
        {
            List<PointF> list = new List<PointF>();

            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Every child node is parsed, so any child that lacks Time or Level throws.
                float x = float.Parse(childNode.Attributes["Time"].Value, CultureInfo.InvariantCulture);
                float y = float.Parse(childNode.Attributes["Level"].Value, CultureInfo.InvariantCulture);

                list.Add(new PointF(x, y));
            }

            Envelope = list;
        }

        // user interface stuff

        public override object[] GetConstructorParameterArray()
        {
            // Passing m_type means a rebuilt parameter starts from the same default shape.
            List<object> tempList = new List<object>() { m_name, m_description, m_type, m_flags };

            return tempList.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            EnvelopeParameter ep = parameter as EnvelopeParameter;
            if (ep != null)
            {
                m_name = ep.m_name;
                m_description = ep.m_description;
                m_type = ep.m_type;
                // The default list and the envelope list are shared by reference with the source.
                // Modulation source and amount are not copied here.
                m_defValue = ep.m_defValue;
                m_flags = ep.m_flags;

                Envelope = ep.Envelope;
            }
        }
    }
}
