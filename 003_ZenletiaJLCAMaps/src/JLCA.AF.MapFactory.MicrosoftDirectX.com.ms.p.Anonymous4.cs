/*
 * Implements a callable closure that picks a result by the shape of its argument. apply matches
 * the incoming arguments against the pattern m33076 in a new environment, then z137177 reads that
 * variable's head and tries three matchers in a fixed order. Each matcher returns a Frame of
 * bindings on success or KStream.theEmptyStream on failure. The first success is adjoined to the
 * environment and drives a result built from looked-up functions. Matchers nest: z137181 checks an
 * outer functor, m37180 its single argument, z137179 an inner functor, and m37178 binds that inner
 * functor's two arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_DirectDrawSurface_isLost : ClosureAtom
	{
		public com_ms_directX_DirectDrawSurface_isLost(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// mmpat matches args against m33076 on top of env, so z137177 can later look m33076 up
			// as a variable.
			newEnv = MUtils.mmpat(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
			return z137177(newEnv, globals);
		}

		public Flowable z137177(Environment env, Globals globals)
		{
			Flowable s1 = null;
			Frame frame = PairFrame.nil;
			// Only the head of the bound value is matched, and the order of the three tests below
			// decides which shape wins.
			Sexp head = env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
			// Outer z133097 wrapping an m33092 pair: the result is m33098 applied to a two-element
			// list, built by consing. The first element is z133099 applied to (m33100 of the bound
			// m33088, m37182). The second is z133101 called with no arguments.
			if ((s1 = z137181(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s1.getHead());
				return (env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m37182).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals));
			}
			// A bare m33104 with no arguments: z133105 receives a five-element list. It holds
			// FALSE, then m33106 of two zero-argument call results, then m37182, then two more
			// zero-argument call results.
			if ((s1 = m37184(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s1.getHead());
				return (env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(Globals.FALSE.cross((InternalFunction) Compound.consFunc, env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m37182).cross((InternalFunction) Compound.consFunc, env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), null, globals));
			}
			// z137185 does not inspect the head and returns the frame it was given, here
			// PairFrame.nil, so this branch yields nil with no new bindings.
			if ((s1 = z137185(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s1.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z137185(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m37184(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null on a functor mismatch; otherwise the cdr of its
			// result is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
				return z137183(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z137183(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches, and the frame comes back unchanged.
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable z137181(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
				return m37180(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m37180(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required; zero arguments, or two or more, fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z137179(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z137179(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
				return m37178(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m37178(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: the first is bound to m33088, which the first branch of
			// z137177 reads back, and the second to z133089. Each addBinding returns the frame
			// that the next step extends.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
