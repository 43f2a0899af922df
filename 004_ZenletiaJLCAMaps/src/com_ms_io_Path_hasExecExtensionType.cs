/*
 * Evaluates a rule that matches the head of its argument list, bound under m8 by apply, against
 * three patterns in order. The first is a z129 expression wrapping a two-argument z125 expression
 * plus one further argument. The second is a one-argument z137 expression. The third is a matcher
 * that returns its frame unchanged. The first branch returns the value of z1461 as found, without
 * calling it. The second calls m38 with no arguments, and the third returns Compound.nil.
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

	public class com_ms_io_Path_hasExecExtensionType : ClosureAtom
	{
		public com_ms_io_Path_hasExecExtensionType(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m8, args, env);
			return z1641(newEnv, globals);
		}

		public Flowable z1641(Environment env, Globals globals)
		{
			Sexp exp_656a57ac60e54f828cd83f7ab87b14ed = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m8).getHead();
			Flowable here = null;
			Frame frame_4024d05f3af94aa0a91f3a6ae4c76342 = PairFrame.nil;
			// Matchers run in order from an empty frame, and the first one that does not yield
			// KStream.theEmptyStream decides the result.
			if ((here = m646(exp_656a57ac60e54f828cd83f7ab87b14ed, frame_4024d05f3af94aa0a91f3a6ae4c76342, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)here.getHead());
				// The adjoined frame binds only z121, m22 and m26, so it does not supply the z1461
				// value that is returned here unapplied.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z1461);
			}
			else if ((here = m648(exp_656a57ac60e54f828cd83f7ab87b14ed, frame_4024d05f3af94aa0a91f3a6ae4c76342, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)here.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m38).apply(Compound.nil, null, globals);
			}
			else if ((here = z1649(exp_656a57ac60e54f828cd83f7ab87b14ed, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)here.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable z1649(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame without inspecting expr, so this branch does not depend on the
			// argument's shape.
			return cframe;
		}

		public Flowable m648(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z137)) != null)
				return z1647(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z1647(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// (z137 x) binds m26 to x; any other argument count yields the empty stream, so z1641
			// moves on to its next branch.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m646(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z129)) != null)
				return z1645(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z1645(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Each frame that m644 produces for the first argument is passed to call with label 0,
			// which runs m642 on the remaining arguments using the stored env and globals.
			if (exp != Compound.nil)
			{
				Flowable xs = m644(exp.car, cframe, env, globals);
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

		public Flowable m642(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must follow the z125 expression, and it is bound to m26.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m644(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z125)) != null)
				return z1643(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z1643(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds z121 and m22 to the two arguments of a z125 expression, in that order; any
			// other length makes the whole first branch fail.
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
			// Label 0 is the only case. The state order (remaining args, env, globals) must match
			// the array built in z1645, and any other label returns null.
			case 0:
				result = m642((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}
	}
}
