/*
 * Rewrites one expression by pattern matching, and the runtime invokes it as a closure through
 * apply. apply binds its arguments to m13096 through MUtils.mmpat, and evaluate takes the head of
 * that binding as the expression to match. evaluate tries matchFirstPattern, then
 * matchSecondPattern, then matchDefault. The first one that yields something other than
 * KStream.theEmptyStream wins: its first frame is adjoined to the environment, and the branch
 * builds a result from functions looked up there. The first pattern matches in two stages,
 * resuming through call with label 0 once its nested argument has matched.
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
	public class com_ms_com_IAccessibleDefault_getAccDefaultAction : ClosureAtom
	{
		public com_ms_com_IAccessibleDefault_getAccDefaultAction(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment bound = null;
			// The environment from mmpat is passed to evaluate, which reads m13096 back from it;
			// evaluate never uses the closure's own env field.
			bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			return evaluate(bound, globals);
		}
		public Flowable evaluate(Environment env, Globals globals) 
		{
			// The bound value is a sequence, and only its head is matched, so any further elements
			// are ignored.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable matched = null;
			Frame cframe = PairFrame.nil;
			// Order matters: an expression that fits the first pattern never reaches the second,
			// and matchDefault is only a fallback.
			if ((matched = matchFirstPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used, even when flatmap in
				// matchFirstArguments yields several; adjoining it makes m13158, m13108 and m13132
				// visible to the lookups below.
				env = env.adjoin((Frame) matched.getHead());
				// Each argument list is built with cross against Compound.consFunc and ends in
				// Compound.nil. The functions applied here read the bound m13158 and m13132,
				// together with the constant z114729.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114729.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((matched = matchSecondPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matched.getHead());
				// This branch only has m13132 bound. Its argument list starts with Globals.FALSE,
				// and m13132 is passed through MUtils.theexecuting together with m13176.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114729.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2582.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((matched = matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchDefault hands back the frame it was given, so this branch returns
				// Compound.nil whenever PairFrame.nil differs from KStream.theEmptyStream.
				env = env.adjoin((Frame) matched.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			return cframe;
		}
		public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// The functor check returns null on mismatch, so the cast below only runs on a
			// compound headed by z113167.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
				return matchSecondArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Accepts exactly one argument: for example, (H x) binds x to m13132, while (H) or (H
			// x y) gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// The expression must be headed by m13122; its arguments are then split so that the
			// first goes to matchInnerPattern and the rest go to matchRestArguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
				return matchFirstArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil)
			{
				// Yields a frame with m13158 and m13108 bound, or the empty stream if the first
				// argument has the wrong shape.
				Flowable ih = matchInnerPattern(exp.car, cframe, env, globals);
				com_ms_com_IAccessibleDefault_getAccDefaultAction jthis = this;
				int label = 0;
				// The order of state is remaining arguments, env, globals; call casts state[0],
				// state[1] and state[2] in exactly this order for label 0.
				object[] state_for_delayed_call = new object[] { exp.cdr, env, globals };
				// flatmap runs call(label 0, state, frame) for each frame from the inner match.
				// For example, (F (G a b) c) ends with m13158=a, m13108=b and m13132=c.
				return ih.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) jthis, label, state_for_delayed_call));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchRestArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Same shape as matchSecondArguments: exactly one trailing argument, which is bound to
			// m13132 on top of the frame from the inner match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
				return matchInnerArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// The inner compound needs exactly two arguments, bound in order to m13158 and m13108.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The continuation invoked by flatmap: arg is one frame produced by matchInnerPattern, and
		/// label picks the matching step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
			Flowable mresult = null;
			switch (label)
			{
				
				case 0: 
					mresult = matchRestArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Only label 0 is ever created by this class; any other label returns null.
				default: 
            		break;
				
			}
			return mresult;
		}
	}
}
