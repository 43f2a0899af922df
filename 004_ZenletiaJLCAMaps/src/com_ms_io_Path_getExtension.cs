/*
 * Evaluates a rule that looks at the first element of its argument list and uses pattern matching
 * to choose one of three outcomes. apply binds the arguments under m8. z1625 then tries three
 * matchers in order, each starting from an empty frame. The first accepts a z129 expression whose
 * first argument is a two-argument z125 expression and which has exactly one more argument. The
 * second accepts a one-argument z137 expression. The third returns its frame without inspecting
 * the expression. The bindings from the first success are adjoined to the environment before the
 * chosen result is built.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	public class com_ms_io_Path_getExtension : ClosureAtom
	{
		public com_ms_io_Path_getExtension(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// The new environment holds the caller's arguments under m8, and z1625 reads them back
			// from there rather than from args.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m8, args, env);
			return z1625(newEnv, globals);
		}

		public Flowable z1625(Environment env, Globals globals)
		{
			Sexp exp_18f1d98d313049e6ba3221991c4d25b1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m8).getHead();
			Flowable here = null;
			Frame frame_5ab5b7c0b742490ca24c61ca010ff65c = PairFrame.nil;
			// Order matters: the first matcher that does not yield KStream.theEmptyStream wins, so
			// a z129 expression never reaches the later branches. For a head of z129 applied to
			// (z125 a b) and c, the frame binds z121 to a, m22 to b and m26 to c.
			if ((here = m630(exp_18f1d98d313049e6ba3221991c4d25b1, frame_5ab5b7c0b742490ca24c61ca010ff65c, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution's frame is adjoined, and z1631 finds m26 through env, so
				// the adjoin must come before the call.
				env = env.adjoin((Frame)here.getHead());
				return z1631(env, globals);
			}
			else if ((here = z1635(exp_18f1d98d313049e6ba3221991c4d25b1, frame_5ab5b7c0b742490ca24c61ca010ff65c, env, globals)) != KStream.theEmptyStream)
			{
				// The frame from z1635 holds the single argument of the z137 expression under m26;
				// m38 is then called with an empty argument list.
				env = env.adjoin((Frame)here.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m38).apply(Compound.nil, null, globals);
			}
			else if ((here = m636(exp_18f1d98d313049e6ba3221991c4d25b1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)here.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable m636(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame it is given without looking at expr, so the third branch in z1625
			// does not depend on the argument's shape.
			return cframe;
		}

		public Flowable z1635(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z137)) != null)
				return m634(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m634(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: (z137 x) binds m26 to x, while (z137) or (z137 x
			// y) yields the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable z1631(Environment env, Globals globals)
		{
			// z1109 is called with a one-element list built from m632, and forceAllSolutions
			// evaluates every solution. The result is dropped, so only its effects matter, and
			// they happen before the returned value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z1109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m632).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is m30 applied to two values. The first is z131 applied to the constant
			// z1633 and to m12 of the result of calling m112 with no arguments. The second is m34
			// applied to m32 of the value bound to m26.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m30).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z131).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m12).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m112).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxxx.z1633.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m34).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable m630(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z129)) != null)
				return z1629(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z1629(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list cannot match. Otherwise m628 matches the first argument, and
			// each frame it yields goes through call with label 0 to m626, together with the
			// remaining arguments.
			if (exp != Compound.nil)
			{
				Flowable xs = m628(exp.car, cframe, env, globals);
				return xs.flatmap(new GenericInternalFunction(this, 0, new Object[]
				{
					exp.cdr,
					env,
					globals
				}));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m626(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Receives the arguments after the first; requiring exactly one here means the z129
			// expression must have two arguments in total.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m628(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z125)) != null)
				return z1627(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z1627(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length must be exactly 2: z121 is bound to the first argument of the z125
			// expression and m22 to the second.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z121, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m22, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 0:
				result = m626((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}
	}
}
