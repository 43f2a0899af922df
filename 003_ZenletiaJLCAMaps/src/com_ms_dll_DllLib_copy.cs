namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary> Applyable que da la regla de rewriting para reescribir el método
	/// copy de com.ms.dll.DllLib.
	/// </summary>
	public partial class com_ms_dll_DllLib_copy : ClosureAtom
	{
		/// <summary>
		/// The environment passed in is kept by the base closure and used as the outer scope when
		/// matching.
		/// </summary>
		public com_ms_dll_DllLib_copy(Environment env) : base(env)
		{
		}

		/// <summary> Reescribe el método copy de com.ms.dll.DllLib, usando el
		/// patrón de substitución.
		/// </summary>
		/// <param name="args">los argumentos de la función.
		/// </param>
		/// <param name="globals">estructuras globales usadas en la transformación.
		/// </param>
		/// <returns> el término AST de la expresión substituida.
		/// </returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The match environment built from the stored pattern and the call arguments is what
			// the rewrite reads its bindings from, so it must be produced before the rewritten
			// expression is built.
			Environment matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
			// The result is the rewritten expression returned to the translator in place of the
			// original call.
			return m64684(matchEnv, globals);
		}
	}
}
