/*
 * Rewrites one matched argument into a new expression by trying three patterns on it in turn.
 * apply binds the incoming arguments under m60892, and Transform reads that binding back and tests
 * a call form, then a reference form, then a catch-all. Each Match and Bind method returns either
 * a frame of new bindings or KStream.theEmptyStream for no match. MatchCallArgs chains two of
 * these steps through flatmap and the call callback. On a match, the frame is adjoined to the
 * environment and the result is built by applying functions looked up from it by symbol.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose own env is the base for matching the incoming arguments.
	/// </summary>
	public class com_ms_directX_IDirectSound_InternalSetObject:ClosureAtom
	{
		public com_ms_directX_IDirectSound_InternalSetObject(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Matches args against the m60892 pattern relative to this closure's env, then passes the
		/// resulting environment to Transform.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, this.env);
			return Transform(env, globals);
		}

		/// <summary>
		/// Only the head of the m60892 binding is examined, and only the first frame of a
		/// successful match is adjoined. The matchers run in a fixed order, so a call form wins
		/// over a reference form, and each starts from the empty PairFrame.nil.
		/// </summary>
		public Flowable Transform(Environment env, Globals globals)
		{
			Sexp _named = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable tmp1;
			Frame cframe = PairFrame.nil;
			if ((tmp1 = this.MatchCall(_named, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmp1.getHead());
				// The call form yields m60914 applied to a two-element list: z160915 applied to
				// (m60916 of the m60904 binding, z126015), and z160917 applied to m60912 of
				// (m60896 of m4976, m60916 of the z160957 binding). The cross(Compound.consFunc,
				// ...) chains build these argument lists.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126015.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else
			{
				if ((tmp1 = this.MatchReference(_named, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) tmp1.getHead());
					// The reference form yields z160921 applied to a five-element list:
					// Globals.TRUE, m60922 of z160923(), z126015, m60924 of z160943 of (m60944(),
					// z160945 of theexecuting((m60946), z160957 binding), m60896 of m4976), and
					// m60896 of m7352.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126015.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
				}
				else
				{
					// MatchAnything ignores the expression, so this branch catches whatever the
					// first two forms reject and yields Compound.nil. Globals.FALSE is returned
					// only if that matcher hands back the empty stream.
					if ((tmp1 = this.MatchAnything(_named, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) tmp1.getHead());
						return Compound.nil;
					}
					else
						return Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// Returns the incoming frame unchanged, with no check and no new bindings.
		/// </summary>
		public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds only when exp has functor m60920, and passes its argument list to
		/// BindReferenceArg.
		/// </summary>
		public Flowable MatchReference(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
				return BindReferenceArg(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument. For example, (m60920 x) binds z160957 to x, while
		/// (m60920) or (m60920 x y) give the empty stream.
		/// </summary>
		public Flowable BindReferenceArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Sexp) exp) != Compound.nil && ((Sexp) exp.cdr) == Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when exp has functor z160911, and hands the argument list to MatchCallArgs
		/// to split it into a target and the rest.
		/// </summary>
		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
				return MatchCallArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must satisfy MatchTarget. For each frame that produces, flatmap runs
		/// the label-0 continuation, which checks the remaining arguments with BindValueArg, so
		/// bindings from both steps end up in one frame. An empty argument list fails at once.
		/// </summary>
		public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Sexp) exp) != Compound.nil)
			{
				Flowable tmp2 = this.MatchTarget(exp.car, cframe, env, globals);
				com_ms_directX_IDirectSound_InternalSetObject _named = this;
				int label;
				// The element order must match the indices that call reads: 0 for the remaining
				// args, 1 for env and 2 for globals.
				object[] tmp3 = new object[]
				{
					exp.cdr,
					env,
					globals
				};
				label = 0;
				return tmp2.flatmap((InternalFunction)(new GenericInternalFunction(_named, label, tmp3)));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same shape check as BindReferenceArg: the rest of the call must be exactly one value,
		/// which is bound to z160957 in the frame that MatchTarget produced.
		/// </summary>
		public Flowable BindValueArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Sexp) exp) != Compound.nil && ((Sexp) exp.cdr) == Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when exp has functor m60908, and passes its arguments to BindTargetArgs.
		/// </summary>
		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
				return BindTargetArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly two arguments. For (m60908 a b) it binds m60904 to a and z160905 to b, and
		/// any other count gives the empty stream.
		/// </summary>
		public Flowable BindTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = (Frame) cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
				exp = exp.cdr;
				cframe = (Frame) cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Dispatches continuations by label, where label 0 is the one MatchCallArgs registers and
		/// arg is a frame from MatchTarget. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					{
						result = this.BindValueArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					}
			}
			return result;
		}
	}
}
