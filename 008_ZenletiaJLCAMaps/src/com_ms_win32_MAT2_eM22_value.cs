/*
 * Implements a closure that binds its argument list under xxxx.m12756 in apply, takes the first
 * value in evaluateClauses, and tries matchFunctor and then matchDefault. matchFunctor accepts an
 * expression headed by xxxx.z112777 with exactly two operands, binding the first to z112773 and
 * the second to m12774. After a match, buildResult runs z112761 for its effects and returns
 * z112763 applied to z112779's result on the first operand and the constant xxxxx.m14616. Without
 * a match the fallback returns an empty compound.
 */
using System;
using Kablok = Zenletia.Kablok.Runtime;
using Kmatcher = Zenletia.Kablok.Runtime.matcher;
using KUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using Kparser = Zenletia.Kablok.Runtime.parser;
using Ksexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using Ksatoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Kscompounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Kenvironments = Zenletia.Kablok.Runtime.evaluator.environments;
using Kstreams = Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_MAT2_eM22_value : Ksatoms.ClosureAtom {
		public com_ms_win32_MAT2_eM22_value(Kenvironments.Environment env) : base(env) {}
		
		#region Interface
		
		public override Kstreams.Flowable apply(Kscompounds.Compound args,Kstreams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					Kenvironments.Environment argsframe = null ;
			// The pattern symbol here must be the same one evaluateClauses looks up, or _cls would
			// not be the value apply matched.
			argsframe = KUtils.mmpat( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env );
			return evaluateClauses(argsframe, globals);
		}
		
		#endregion
		
		#region Implementation
		public Kstreams.Flowable evaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Kenvironments.Environment callerenv= env;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _cls=callerenv.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Kstreams.Flowable __frames = null;
			{
				  Kenvironments.Frame init=Kenvironments.PairFrame.nil;
				  // A match is recognised only by reference inequality with theEmptyStream. The
				  // adjoined first frame carries z112773 and m12774, which buildResult depends on.
				  if((object)(__frames=matchFunctor(_cls,init,callerenv,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				    callerenv=callerenv.adjoin( (Kenvironments.Frame)__frames.getHead() );
				    return buildResult(callerenv,globals);;
				  }else if((object)(__frames=matchDefault(_cls,Kenvironments.PairFrame.nil,callerenv,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				    callerenv=callerenv.adjoin( (Kenvironments.Frame)__frames.getHead() );
				    return Kscompounds.Compound.nil;;
				  }else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
			}
			
		}
		public Kstreams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return cframe;
			
			
		}
		
		
		public Kstreams.Flowable buildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// Forces every solution of z112761 applied to (z114535's value) and discards them, so
			// its effects precede the computation of the return value.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114535).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil),(Kstreams.Flowable)null,globals).forceAllSolutions();
			// Reads z112773, which bindArguments set to the first operand, so this must only run
			// after a successful functor match has been adjoined. z112779 gets a one-element list
			// of that operand, and z112763 gets z112779's result followed by the constant
			// xxxxx.m14616.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil),(Kstreams.Flowable)null,globals).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,((Ksexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14616).cross( (Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil) ),(Kstreams.Flowable)null,globals);
			
		}
		
		
		public Kstreams.Flowable matchFunctor(Ksexpressions.Sexp exp, Kenvironments.Frame cframe, Kenvironments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only an expression headed by z112777 passes. A null result from the check becomes
			// the empty stream, and otherwise the operands after the functor are bound.
			Ksexpressions.Sexp wfe = Kmatcher.WfeHelper.wfeFunctorCheckExpression(exp, (Ksexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777);
			if( (object)wfe != null) return bindArguments(((Kscompounds.Compound)(object)wfe).cdr,cframe,env,globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		public Kstreams.Flowable bindArguments(Kscompounds.Compound exp, Kenvironments.Frame cframe, Kenvironments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// Length() must be exactly 2. For (F a b) the operands (a b) bind z112773 to a, then
			// after stepping by cdr bind m12774 to b. One operand or three fail with the empty
			// stream and send evaluateClauses to the fallback.
			if(exp.Length() == 2){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Kstreams.Flowable) exp.car ));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Kstreams.Flowable) exp.car ));
			exp = exp.cdr;
			return cframe;
			}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			
		}
		
		#endregion
	}
}
