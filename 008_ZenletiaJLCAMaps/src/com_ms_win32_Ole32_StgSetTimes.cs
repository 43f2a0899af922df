/*
 * Implements a closure that matches its argument against one functor whose first argument is a
 * two-argument term of another functor, followed by exactly four more arguments, and then builds a
 * result by calling functions looked up in the environment. apply binds the incoming arguments to
 * a variable, and z122273 reads that variable back and runs the matcher chain m22278, z122277,
 * m22276 and z122275. The chain continues through the flatmap callback in call, which hands each
 * frame to m22274 for the remaining four arguments. Matchers return KStream.theEmptyStream on
 * failure, and a successful match extends the environment before z122279 runs.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_Ole32_StgSetTimes:ClosureAtom
	{
		public com_ms_win32_Ole32_StgSetTimes(Environment env):base(env){			
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			// The matched arguments are stored under a variable in a new environment, which
			// z122273 then reads back with getHead.
			Environment newenv = (Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			
			return this.z122273(newenv, globals);
		}
		public Flowable  z122273(Environment env, Globals globals){
			Sexp args = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable match_value;
			Frame frame = PairFrame.nil;
			// The match value is a stream of frames, and only its first frame is adjoined to the
			// environment.
			if((match_value = m22278(args, frame, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin(((Frame) match_value.getHead()));
				return this.z122279(env, globals);
			}
			else if((match_value = this.z122281(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin(((Frame) match_value.getHead()));
				
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Matches anything: the expression is ignored and the given frame is returned unchanged.
		/// </summary>
		public Flowable  z122281(Sexp expr, Frame cframe, Environment env, Globals globals){
			return cframe;
		}
		public Flowable  z122279(Environment env, Globals globals){
			// forceAllSolutions runs each call's stream to completion, so its effects happen in
			// this order before the result is built, and the two results are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(((Compound) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(((Compound) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// Builds a two-argument call to z118191. The first argument is m18162 applied to the
			// z118163 result (fed the result of m18164 called with no arguments) and the constant
			// m22280. The second argument is m18192 applied to the m18178 result of each of the
			// four values bound by m22274, in binding order.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m22280).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m22278(Sexp exp, Frame cframe, Environment env, Globals globals){
			// The functor check returns null on a mismatch, which fails the match. On success only
			// the argument list (cdr) goes on to z122277.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null){
				return this.z122277(((Compound) exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		public Flowable  z122277(Compound exp, Frame cframe, Environment env, Globals globals){
			// An empty argument list cannot supply the required first term, so it fails.
			if(exp != Compound.nil){
				Flowable match_value = m22276(exp.car, cframe, env, globals);
				// The rest of the list, the environment and globals are packed for the callback,
				// which call unpacks by the same indices.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// flatmap runs the label 0 continuation once for each frame the first-argument
				// match yields, chaining the two partial matches.
				return match_value.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, state));
			} else return KStream.theEmptyStream;
		}
		public Flowable m22274(Compound exp, Frame cframe, Environment env, Globals globals){
			// Exactly four remaining elements are required. Each is bound in order to its own
			// name, extending the frame from the first-argument match.
			if(exp.Length() == 4){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable m22276(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Same functor-check pattern as m22278, applied to the first argument alone.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null){
				return this.z122275(((Compound) exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		public Flowable  z122275(Compound exp, Frame cframe, Environment env, Globals globals){
			// For example, a term with two arguments binds the first to m18172 and the second to
			// z118173, while one or three arguments give the empty stream.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public override Flowable call(int label, object[] state, Sexp arg){
			switch(label){
				case 0:					
					// arg is a frame yielded by the first-argument match, and it becomes the
					// starting frame for matching the remaining four elements.
					return this.m22274((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			// Only label 0 is dispatched, and any other label yields null.
			return null;
		}
	}
}
