/*
 * Defines a Kablok closure with the same apply and evaluate path as the GLYPHMETRICS maps, but its
 * matchRule does no functor or length test and returns the frame it is given. apply matches args
 * against the m5224 pattern, and evaluate passes the head of that binding to matchRule. When the
 * result is not KStream.theEmptyStream, applyRule calls z15229 twice for effect, first with
 * z15379's value and then with m5380's. It then returns z15231 applied to m5232's result on
 * z15233's output and the constant z15381.
 */
using System;
namespace Zenletia.JLCA.Maps{
	/// <summary>
	/// The env given to the constructor is held by the ClosureAtom base and serves as apply's
	/// matching scope.
	/// </summary>
	public class com_ms_win32_GOBJENUMPROCBRUSH:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		public com_ms_win32_GOBJENUMPROCBRUSH(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
		}
		/// <summary>
		/// mmpat binds args against the pattern under m5224 within the inherited env; exp is
		/// ignored and the new environment goes to evaluate.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv=null;
			newEnv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,env);
			return evaluate(newEnv,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Takes only the head of the m5224 binding as the expression handed to the matchers.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newParam=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// matchRule receives PairFrame.nil and returns it unchanged, so whether applyRule runs
			// depends on how PairFrame.nil compares with theEmptyStream, not on expr.
			if((newParam=matchRule(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// The frame adjoined here is the PairFrame.nil passed in, not a frame built from
				// expr.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newParam.getHead());
				return applyRule(env,globals);
			}
			else if((newParam=matchFallback(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// Reached only if the rule result equals theEmptyStream; matchFallback likewise
				// returns the PairFrame.nil given to it, so the same comparison decides between
				// Compound.nil and FALSE.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newParam.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
		/// <summary>
		/// Both z15229 calls are forced, in the order shown, before the return value is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// z15229 runs on z15379's value consed onto nil, and forceAllSolutions completes the
			// stream so its effects happen before the next call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15379).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// The second z15229 call uses m5380's value and is likewise forced completely, with
			// its stream discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5380).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// z15233 is called with an empty argument list, and its result is wrapped onto nil for
			// m5232. That result is then consed ahead of constant z15381, so z15231 gets two
			// arguments, and its stream is returned unforced.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15381).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Accepts every expr with no functor or arity check, returning the incoming frame as the
		/// match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
	} 
} 
