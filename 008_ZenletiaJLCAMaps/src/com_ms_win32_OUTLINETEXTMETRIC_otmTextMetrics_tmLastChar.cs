/*
 * Acts as a callable closure that matches one argument expression against a two-operand pattern
 * and, on a match, computes a result from the first operand. apply binds the incoming args to
 * xxxx.m8 with MUtils.mmpat. m1160 then takes the head of that binding and tries m1162, which
 * checks the functor against xxxx.m30 and has z11161 bind both operands into a frame. On success
 * that frame is adjoined and z11163 builds the result; otherwise the catch-all z11165 is tried.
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
	public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmLastChar : ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmLastChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m1160(newEnv, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1160(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp expr_1163 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable streamOfCframes = null;
			Frame cframe_1162 = PairFrame.nil;
			// Matchers report failure with the shared KStream.theEmptyStream, so this is a
			// reference check, and only the first frame of a success is adjoined.
			if ((streamOfCframes = m1162(expr_1163, cframe_1162, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) streamOfCframes.getHead());
				return z11163(env, globals);
			}
			else if ((streamOfCframes = z11165(expr_1163, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// z11165 hands back PairFrame.nil unchanged, so this branch answers Compound.nil
				// unless that frame is itself the empty stream; only then is Globals.FALSE
				// reached.
				env = env.adjoin((Frame) streamOfCframes.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable z11165(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11163(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs the procedure bound to z113 on a one-element list of z1523's value and forces
			// all its solutions; the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is m16 applied to a two-element list: m32 applied to the first operand
			// (bound to m26), then the constant xxxxx.m1164. The second operand, bound to z127, is
			// not read.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1164.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m1162(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z11161(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z11161(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands match: with the m30 functor and operands a and b, m26 = a and
			// z127 = b, while one or three operands give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
