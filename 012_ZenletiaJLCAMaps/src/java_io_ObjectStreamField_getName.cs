/*
 * Matches the head of the value bound under m20458 against two term shapes and calls a different
 * closure depending on which one fits. MatchExpr_125669 tries MatchFirstPattern, then
 * MatchSecondPattern, then MatchAnything, in that order. The matcher methods pass one Frame down
 * through nested checks. Each returns that Frame, possibly with added bindings, on success, or
 * KStream.theEmptyStream on failure. A successful frame is adjoined to the environment before the
 * chosen closure, m24404 or m20498, is looked up and applied with no arguments.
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
	public class java_io_ObjectStreamField_getName:ClosureAtom{
		public java_io_ObjectStreamField_getName (Environment env):base(env){}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			// MUtils.mmpat binds args under m20458 in the captured environment, and
			// MatchExpr_125669 reads the value back through that same symbol.
			Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,this.env);
			return this.MatchExpr_125669(env,globals);
		}

		public Flowable MatchExpr_125669 (Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Flowable fl = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by comparing the result's reference with the shared
			// KStream.theEmptyStream value.
			if((fl = this.MatchFirstPattern(expr,cframe,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Frame)fl.getHead());
				// The lookup runs in the environment extended with the m20470 and z120471
				// bindings, and the closure is applied to Compound.nil with a null expression.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m24404).apply(Compound.nil, null, globals);
			} else if((fl = this.MatchSecondPattern(expr,cframe,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Frame)fl.getHead());
				// This frame holds no bindings, so adjoining it adds nothing before m20498 is
				// applied.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil, null, globals);
			} else if((fl = this.MatchAnything(expr,cframe,env,globals))!=KStream.theEmptyStream){
				env = env.adjoin((Frame)fl.getHead());
				// Fallback when neither shape fits. Globals.FALSE is returned only if
				// MatchAnything yields the empty stream.
				return Compound.nil;
			} else return Globals.FALSE;
		}

		public Flowable MatchAnything (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchSecondPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null)
				return this.MatchNoArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchNoArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A z120497 term with one or more arguments fails here.
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFirstPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null)
				return this.MatchSingleArgument(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSingleArgument (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Zero arguments, or two or more (a non-nil cdr), fail the match.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchInnerFunctor(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchInnerFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null)
				return this.BindInnerArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindInnerArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Suppose the input is a z120477 term whose one argument is an m20474 term with
			// arguments a and b. The frame returned here binds m20470 to a and z120471 to b. Any
			// other argument count fails.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
	}
}
