/*
 * Maps preset names to fixed 32-value band level tables for the vocoder panel. A static
 * constructor scans this class's private static methods by reflection, keeps those marked with
 * GeneratorAttribute that return float[], and files each one under its attribute's preset name.
 * GetBandsData looks a name up and invokes the matching method to get its table, while PresetNames
 * lists the registered names. Both read the dictionary only after the runtime has run the static
 * constructor, which it does before any static member is first used.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Alto.Properties;

using VelteNex;
using VelteNex.Data;

namespace Alto.Controls.VelteNexControls
{
	#region VocoderBandsGenerator 클래스
	/// <summary>
	/// Adding a preset needs only a new private static parameterless float[] method carrying
	/// GeneratorAttribute; the static constructor picks it up, so no lookup code has to change.
	/// </summary>
	public static class VocoderBandsGenerator
	{
		#region 멤버 변수 : Male1Band, Male2Band, Female1Band, Female2Band, Monster1Band, Monster2Band

		/// <summary>
		/// Every table holds 32 values between 0 and 1 and reaches exactly 1 at a single position,
		/// so a preset can be written straight into band levels without rescaling.
		/// </summary>
		private static readonly float[] m_male1Band = new float[32] 
		{
			0.005908f,    0.0132151f,	0.0307488f,		0.0706756f,		0.1527526f,		0.2912746f,
			0.5302861f,   0.8537233f,	1,				0.9484691f,		0.7990183f,		0.7207327f,
			0.7310214f,	  0.6494718f,	0.60277f,		0.3777791f,		0.2577689f,		0.210605f,
			0.1962596f,   0.2156578f,	0.2197927f,		0.2005095f,		0.1317121f,		0.1075278f,
			0.1210185f,   0.1064697f,	0.0809144f,		0.0562798f,		0.0447226f,		0.0360101f,
			0.0292617f,   0.0230314f
		};

		private static readonly float[] m_male2Band = new float[32]
		{
			0.0010368f,   0.0027317f,	0.0080557f,		0.0222469f,		0.0484701f,		0.097231f, 
			0.1625559f,   0.2368897f,	0.2967299f,		0.3878112f,		0.502111f,		0.5438831f, 
			0.5689528f,   0.587926f,	0.5724026f,		0.673671f,		0.9229104f,		1, 
			0.968595f,    0.8728562f,	0.9192008f,		0.8821666f,		0.6880021f,		0.5800675f, 
			0.5558815f,   0.4464263f,	0.275387f,		0.1266328f,		0.0692977f,		0.0524497f, 
			0.051254f,    0.0546775f
		};

		private static readonly float[] m_female1Band = new float[32]
		{
			0.0012825f,   0.0031244f,	0.0097477f,		0.0317692f,		0.0788576f,		0.1195008f, 
			0.1348378f,   0.2134158f,	0.5054646f,		0.9667816f,		1,				0.712962f, 
			0.4844879f,   0.3747988f,	0.2895382f,		0.2309584f,		0.132258f,		0.0694422f, 
			0.0423042f,   0.0278097f,	0.0204911f,		0.019408f,		0.0216212f,		0.0197807f, 
			0.0163232f,   0.0140032f,	0.0123205f,		0.011477f,		0.0112276f,		0.0112243f, 
			0.0089777f,   0.0064454f
		};

		private static readonly float[] m_female2Band = new float[32]
		{
			0.0002253f,   0.00054158f,	0.0015865f,		0.0054325f,		0.013318f,		0.019847f, 
			0.026191f,    0.044086f,	0.115f,			0.23664f,		0.36211f,		0.3763f, 
			0.3602f,      0.33018f,		0.36343f,		0.54225f,		0.8213f,		1, 
			0.88347f,     0.62691f,		0.44956f,		0.37692f,		0.34641f,		0.35216f, 
			0.34436f,     0.29017f,		0.20151f,		0.14277f,		0.1098f,		0.081607f, 
			0.054752f,    0.032647f
		};

		private static readonly float[] m_monster1Band = new float[32]
		{
			0.0085496f,	  0.017339f,	0.027962f,	0.036267f,	  0.05005f,		0.069992f, 
			0.10888f,     0.23905f,		0.539f,		0.93748f,	  1,			0.68581f, 
			0.36474f,     0.141f,		0.067371f,	0.045639f,	  0.028031f,	0.012681f, 
			0.0054326f,   0.0027249f,	0.0015319f,	0.0010844f,	  0.0011799f,	0.0013345f, 
			0.0011891f,   0.00081646f,	0.00046837f,0.00030465f,  0.00021804f,	0.00017423f, 
			0.00012877f,  0.000084929f
		};

		private static readonly float[] m_monster2Band = new float[32]
		{
			0.1200289f, 0.2210209f,	0.2936605f, 0.3386983f, 0.4155507f, 0.5732428f,	0.8027909f, 
			0.9526083f, 1,			0.8678298f, 0.7518336f, 0.6903515f, 0.6280223f, 0.5269826f, 
			0.3760879f, 0.2437385f, 0.1584904f, 0.1203178f, 0.1046629f, 0.09555f,	0.0878154f, 
			0.0788699f, 0.0596022f, 0.0416203f, 0.0286638f, 0.0228358f, 0.0191234f, 0.0148608f, 
			0.0107532f, 0.0079766f, 0.0060557f, 0.0043046f
		};

		#endregion

		#region 멤버 변수 : m_s_dicMethods ★ 대역 생성 관련 함수 정의 Dictionary

		/// <summary>
		/// Declared readonly yet null here; only the static constructor assigns it, which readonly
		/// permits.
		/// </summary>
		private static readonly Dictionary<string, System.Reflection.MethodInfo> m_s_dicMethods = null;

		#endregion

		#region GetBandsData(presetName) : 매개 변수로 전달된 프리셋 이름의 밴드 데이터를 제공한다.
		/*! 
		 * \brief 
		 * 매개 변수로 전달된 프리셋 이름의 밴드 데이터를 제공한다.
		 * 
		 * \param presetName 
		 *
		 * \returns 
		 * float형 배열
		 */
		public static float[] GetBandsData(string presetName)
		{
			// An unregistered name returns null rather than throwing, while a null name makes
			// Dictionary.ContainsKey throw ArgumentNullException. Invoke gets null for both the
			// target and the arguments because the preset methods are static and take no
			// parameters.
			if (m_s_dicMethods.ContainsKey(presetName))
				return m_s_dicMethods[presetName].Invoke(null, null) as float[];
			else
				return null;
		}

		#endregion


		#region PresetNames : m_s_dicMethods의 Key 배열을 넘겨준다.

		/*! 
		 * \brief 
		 * m_s_dicMethods의 Key 배열을 넘겨준다.
		 * 
		 * \returns 
		 * string형 배열
		 */
		public static string[] PresetNames { get { return m_s_dicMethods.Keys.ToArray(); } }

		#endregion

		#region VocoderBandsGenerator() 생성자  : m_s_dicMethods에 대역 생성 관련 함수를 연결한다.
		/*! 
		 * \brief GeneratorAttribute가 정의된 함수들을 프리셋 이름으로 m_s_dicMethods에 연결한다.
		 */
		static VocoderBandsGenerator()
		{
			m_s_dicMethods = new Dictionary<string, System.Reflection.MethodInfo>();

			// The flags limit the search to non-public static members, so the preset methods can
			// stay private and still be found.
			System.Reflection.MethodInfo[] methods = typeof(VocoderBandsGenerator).GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			foreach (System.Reflection.MethodInfo info in methods)
			{
				var attrs = info.GetCustomAttributes(typeof(GeneratorAttribute), false);
				// A method needs exactly one GeneratorAttribute and a float[] return type to be
				// registered; any other method is skipped, so every registered method returns the
				// type GetBandsData casts to.
				if (attrs.Length != 1 || info.ReturnType != typeof(float[]))
					continue;

				string presetName = ((GeneratorAttribute)attrs[0]).PresetName;
				// A duplicate preset name does not throw: the first method that reflection yields
				// keeps the name, and any later method with the same name is ignored.
				if (!m_s_dicMethods.ContainsKey(presetName))
					m_s_dicMethods.Add(presetName, info);
			}
		}
		#endregion

		#region 프리셋 생성 함수

		#region Male1() : Male1 프리셋 생성 함수 ★ Preset Name = "Male 1"
		/*! 
		 * \brief 
		 * "Male 1" 프리셋의 밴드 값을 넘겨준다.
		 */
		[GeneratorAttribute("Male 1")]
		private static float[] Male1()
		{
			// Returns the same array instance on every call, so all callers share its contents
			// rather than getting a copy.
			return m_male1Band;
		}

		#endregion

		#region Male2() : Male2 프리셋 생성 함수 ★ Preset Name = "Male 2"
		/*! 
		 * \brief 
		 * "Male 2" 프리셋의 밴드 값을 넘겨준다.
		 */
		[GeneratorAttribute("Male 2")]
		private static float[] Male2()
		{
			return m_male2Band;
		}

		#endregion

		#region Female1() : Female1 프리셋 생성 함수 ★ Preset Name = "Female 1"
		/*! 
		 * \brief 
		 * "Female 1" 프리셋의 밴드 값을 넘겨준다.
		 */
		[GeneratorAttribute("Female 1")]
		private static float[] Female1()
		{
			return m_female1Band;
		}

		#endregion

		#region Female2() : Female2 프리셋 생성 함수 ★ Preset Name = "Female 2"
		/*! 
		 * \brief 
		 * "Female 2" 프리셋의 밴드 값을 넘겨준다.
		 */
		[GeneratorAttribute("Female 2")]
		private static float[] Female2()
		{
			return m_female2Band;
		}

		#endregion

		#region Monster1() : Monster1 프리셋 생성 함수 ★ Preset Name = "Monster 1"
		/*! 
		 * \brief 
		 * "Monster 1" 프리셋의 밴드 값을 넘겨준다.
		 */
		[GeneratorAttribute("Monster 1")]
		private static float[] Monster1()
		{
			return m_monster1Band;
		}

		#endregion

		#region Monster2() : Monster2 프리셋 생성 함수 ★ Preset Name = "Monster 2"
		/*! 
		 * \brief 
		 * "Monster 2" 프리셋의 밴드 값을 넘겨준다.
		 */
		[GeneratorAttribute("Monster 2")]
		private static float[] Monster2()
		{
			return m_monster2Band;
		}

		#endregion

		#endregion

		#region GeneratorAttribute 클래스 : 프리셋 생성 함수에 프리셋 이름을 지정하는 Attribute
		/// <summary>
		/// AttributeUsage limits the attribute to methods, and since AllowMultiple defaults to
		/// false a method can carry at most one, matching the exactly-one check in the static
		/// constructor.
		/// </summary>
		[AttributeUsage(AttributeTargets.Method)]
		private class GeneratorAttribute : Attribute
		{
			/// <summary>
			/// The private setter means only the constructor assigns the name, so the key read
			/// during registration is fixed at the attribute's declaration.
			/// </summary>
			public string PresetName { get; private set; }

			public GeneratorAttribute(string presetName)
			{
				PresetName = presetName;
			}
		}
		#endregion
	}
	#endregion
}
