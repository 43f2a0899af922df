/*
 * Defines a closure that matches its arguments against a pattern. When the matched value's head is
 * a two-argument form with the expected functor, it evaluates a fixed expression over the first
 * argument. apply binds the arguments and passes the environment to z14563, which tries the
 * z14565/m4564 clause before the z14567 catch-all.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Summary description for maps/com.ms.win32/SERIALKEYS_cbSize
	/// </summary>
	public class com_ms_win32_SERIALKEYS_cbSize : ClosureAtom
	{
		//constructor
		public com_ms_win32_SERIALKEYS_cbSize (Environment env) : base (env)
		{
		}

		//apply
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment definedEnv = null;	//* defined-env

			definedEnv = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z14563 (definedEnv, globals);
		} //apply

		//z14563
		public Flowable z14563 (Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead ();
			Flowable result = null;
			Frame frame = PairFrame.nil;

			// A clause fails by returning KStream.theEmptyStream. Otherwise the head of its result
			// is a frame, which is adjoined so that m4566 can look up m26 and z127.
			if ((result = z14565 (expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)result.getHead ());
				return m4566 (env, globals);
			}
			else if ((result = z14567 (expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// z14567 never inspects expr, so this branch yields Compound.nil whenever the
				// first clause fails, unless the frame it returns is the empty stream.
				env = env.adjoin ((Frame)result.getHead ());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		} //z14563

		//z14567
		public Flowable z14567 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} //z14567

		//m4566
		public Flowable m4566 (Environment env, Globals globals)
		{
			// Applies z113 to a list built from m4556 and forces all solutions, discarding them;
			// this runs before the return only for its effects.
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4556).cross (Compound.consFunc, Compound.nil), null, globals).forceAllSolutions ();
			// Returns m16 applied to a list of m32 applied to the first argument, followed by the
			// value xxxxx.m1960; the second argument, bound to z127, is not read.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1960).cross (Compound.consFunc, Compound.nil)), null, globals);
		} //m4566

		//z14565
		public Flowable z14565 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return m4564 (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} //z14565

		//m4564
		public Flowable m4564 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A form with one or three arguments fails here, and z14563 then falls back to z14567.
			if (exp.Length () == 2)
			{
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		} //m4564
	} //com_ms_win32_SERIALKEYS_cbSize
} //JLCA.Maps
