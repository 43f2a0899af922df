/*
 * Evaluates a closure by pattern matching: apply binds the call arguments under z118155, and
 * EvaluateBody matches the head of that binding against a nested term. MatchOuterFunctor checks
 * for the outer functor m18188. MatchOuterArguments then matches its first argument through
 * MatchInnerFunctor and BindInnerArguments, and flat-maps each resulting frame through call into
 * BindLastArgument. For example, m18188(m18176(a, b), c) yields a frame binding m18172 to a,
 * z118173 to b and z121549 to c. BuildResult then computes the value from those bindings.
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
	public class com_ms_win32_Ole32_CreateClassMoniker : ClosureAtom
	{
		public com_ms_win32_Ole32_CreateClassMoniker(Environment env):base(env){}
		public  override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment env__ = null;
			// Binds args against the z118155 pattern in the environment given to the constructor;
			// the body is evaluated in the resulting environment.
			env__ = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return  EvaluateBody(env__, globals);
		}
		
		
		public Flowable EvaluateBody(Environment env, Globals globals){
			// Only the head of the value bound to z118155 is matched; any further solutions are
			// not examined.
			Sexp expr__ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable stream__ = null;
			Frame cframe__ = PairFrame.nil;
			// Matching starts from the empty frame. Failure is signalled by KStream.theEmptyStream
			// rather than null. On success only the first frame of the stream is adjoined.
			if((stream__ = this.MatchOuterFunctor(expr__, cframe__, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)stream__.getHead());
				return  BuildResult(env, globals);
			}
			else if((stream__ = this.MatchDefault(expr__, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)stream__.getHead());
				return  Compound.nil;
			}
			return  Globals.FALSE;
		}
		
		
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals){
			return  cframe;
		}
		
		
		public Flowable BuildResult(Environment env, Globals globals){
			// Crossing with Compound.consFunc over Compound.nil wraps a value as a one-element
			// argument list. forceAllSolutions drives each stream in full, so the m18160 and
			// m21538 calls run before the return expression. Their results are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Works from the inside out: m18164 is applied to no arguments, and z118163 to that
			// result. m18162 is applied to (that, m22010), and m18192 to m18178 of (z121549).
			// z118191 receives the two-element list of the m18162 and m18192 results.
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m22010).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		
		
		public Flowable MatchOuterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			// wfeFunctorCheckExpression yields null unless exp has the functor m18188; otherwise
			// its argument list is matched.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return  this.MatchOuterArguments(((Compound) exp).cdr, cframe, env, globals);
			return  KStream.theEmptyStream;
		}
		
		
		public Flowable MatchOuterArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				// The first argument must be an m18176 term. The remaining arguments are matched
				// once for each frame this produces.
				Flowable __ = this.MatchInnerFunctor(exp.car, cframe, env, globals);
				com_ms_win32_Ole32_CreateClassMoniker __me = this;
				int 	__label = 0;
				// The state slots must stay in this order (remaining arguments, env, globals),
				// because call label 0 casts them by position.
				object[] 	__state = new object[3];
				__state[0] = exp.cdr;
				__state[1] = env;
				__state[2] = globals;
				return __.flatmap(new GenericInternalFunction(__me, __label, __state));
			}
			return  KStream.theEmptyStream;
		}
		
		
		public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals){
			// Succeeds only when exactly one argument remains, so the outer term must have exactly
			// two arguments.
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, (Flowable) exp.car));
				return  cframe;
			}
			return  KStream.theEmptyStream;
		}
		
		
		public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return  this.BindInnerArguments(((Compound) exp).cdr, cframe, env, globals);
			return  KStream.theEmptyStream;
		}
		
		
		public Flowable BindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			// The inner term needs exactly two arguments, which are bound in order to m18172 and
			// z118173.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = exp.cdr;
				return  cframe;
			}
			return  KStream.theEmptyStream;
		}
		
		
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable result = null;
			// Only label 0, the label MatchOuterArguments uses, is handled; any other label yields
			// null.
			switch(label) { 
			case 0:
			result = this.BindLastArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			}
			return result;
		}
	}
}
