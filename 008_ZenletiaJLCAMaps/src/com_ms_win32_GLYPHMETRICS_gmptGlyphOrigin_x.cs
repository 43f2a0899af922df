/*
 * Defines a callable closure for the Kablok runtime. apply matches the incoming arguments against
 * the pattern stored under m5224, and evaluate tests the head of that binding with matchRule.
 * matchRule accepts only an expression that WfeHelper passes for functor m5258 and that has
 * exactly two arguments, which it binds as z15255 and z15241. On a match, applyRule first runs
 * z15229 for its effect. It then returns z15231 applied to m5260's result on z15255 together with
 * the constant m5360; otherwise evaluate yields Compound.nil from the fallback or FALSE.
 */
using System;
namespace Zenletia.JLCA.Maps{
	/// <summary>
	/// The env handed to the constructor goes to the ClosureAtom base, and apply uses that
	/// inherited env as the scope for pattern matching.
	/// </summary>
	public class com_ms_win32_GLYPHMETRICS_gmptGlyphOrigin_x:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		public com_ms_win32_GLYPHMETRICS_gmptGlyphOrigin_x(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
		}
		/// <summary>
		/// mmpat matches args against the pattern keyed m5224 inside the inherited env and returns
		/// the extended environment that evaluate reads; the exp parameter is never consulted here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv=null;
			newEnv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,env);
			return evaluate(newEnv,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Only the first element (getHead) of the m5224 binding is tested, so any further
			// values in that binding play no part in matching.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newParam=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The rule is tried first, starting from the empty PairFrame; any result other than
			// KStream.theEmptyStream means both functor and arity matched, and the head of that
			// result is the frame of bindings.
			if((newParam=matchRule(expr,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// Adjoining the frame puts z15255 and z15241 in scope; without this step the
				// lookups in applyRule would not see the matched arguments.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newParam.getHead());
				return applyRule(env,globals);
			}
			else if((newParam=matchFallback(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// matchFallback returns the frame it was given, here PairFrame.nil, so this branch
				// adjoins that frame and yields Compound.nil without calling applyRule.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newParam.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Reached only when both matchRule and matchFallback return theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
		/// <summary>
		/// Two calls run in fixed order: the first only for its effect, the second to supply the
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// z15229 gets an argument list made by combining m5300's value with nil through
			// consFunc; forceAllSolutions drives the returned stream to completion so its effects
			// happen before the return expression, and the stream itself is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5300).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// The argument list is built inside out: z15255 consed onto nil goes to m5260, whose
			// result is consed ahead of the constant m5360, so z15231 receives two arguments
			// (m5260 result, m5360) and its stream is returned as is.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5360).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// If WfeHelper rejects exp for functor m5258 it returns null and the rule fails;
			// otherwise the cdr of the returned compound, its argument list, goes to
			// bindRuleArguments.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null)return bindRuleArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds positionally: for arguments (a b), z15255 gets a and z15241 gets b. Zero, one or
		/// three arguments all fail the length test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRuleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp.Length()==2){
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
				// Each addBinding result is reassigned to cframe, so the returned frame carries
				// both bindings; the car order must stay in step with applyRule, which reads
				// z15255.
				cframe=((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
				return cframe;
			}
			// Signals no match to evaluate, which then moves on to matchFallback.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} 
} 
