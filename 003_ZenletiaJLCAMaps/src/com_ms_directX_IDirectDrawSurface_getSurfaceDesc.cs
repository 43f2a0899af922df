/*
 * Dispatches on the shape of its argument. apply binds the call's arguments to the pattern
 * variable m60892, and m61372 tries three matchers in a fixed order against the head of that
 * binding. A matcher that fits returns a stream of frames, and m61372 adjoins the first frame to
 * the environment before evaluating that branch's nested calls. A matcher that does not fit
 * returns KStream.theEmptyStream, which sends control to the next branch. The first matcher works
 * in two stages, linked through flatmap and call with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_IDirectDrawSurface_getSurfaceDesc : ClosureAtom
	{
		/// <summary>
		/// The base class keeps env, and apply later uses it as the base environment for pattern
		/// binding.
		/// </summary>
		public com_ms_directX_IDirectDrawSurface_getSurfaceDesc(Environment env) : base(env) {
		}
		/// <summary>
		/// Matches args against pattern m60892 in the closure's environment, giving a local
		/// environment whose binding m61372 reads back.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment localenv = null;
			localenv = MUtils.mmpat(xxxx.m60892, args, env);
			return this.m61372(localenv, globals);
		}
		
		public Flowable m61372(Environment env, Globals globals) {
			// Only the head of the bound value is inspected.
			Sexp body = env.lookupVariable(xxxx.m60892).getHead();
			Flowable res = null;
			// Every matcher starts from the empty frame.
			Frame prior = PairFrame.nil;
			// First shape: functor z160911 whose first argument is a two-argument m60908 form,
			// followed by exactly one more argument.
			if((res = this.z161377(body, prior, env, globals)) != KStream.theEmptyStream) {
				// Only the first frame of the result stream is used.
				env = env.adjoin((Frame) res.getHead());
				// Evaluates nested calls on the bound m60904 and z160957 values, building each
				// argument list with cross and Compound.consFunc, ending in Compound.nil.
				return env.lookupVariable(xxxx.m60914).apply(env.lookupVariable(xxxx.z160915).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m37118.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z160917).apply(env.lookupVariable(xxxx.m60940).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if((res = this.z161379(body, prior, env, globals)) != KStream.theEmptyStream) {
				// Second shape: functor m60920 with exactly one argument, which is bound to
				// z160957.
				env = env.adjoin((Frame) res.getHead());
				// Builds the argument list for z160921 starting with Globals.FALSE; z160957 is
				// passed to MUtils.theexecuting with a compound headed by m60946 before it reaches
				// z160945.
				return env.lookupVariable(xxxx.z160921).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(xxxx.m60922).apply(env.lookupVariable(xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m37118.cross(Compound.consFunc, env.lookupVariable(xxxx.m60924).apply(env.lookupVariable(xxxx.z160943).apply(env.lookupVariable(xxxx.z160947).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z160945).apply(MUtils.theexecuting(new Compound(xxxx.m60946, Compound.nil), env.lookupVariable(xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(xxxxx.z125449.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if((res = this.m61380(body, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// m61380 does not inspect the body and returns the empty frame it was given.
				env = env.adjoin((Frame) res.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable m61380(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		public Flowable z161379(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression returns null unless exp has functor m60920; otherwise the
			// argument list (cdr) is matched.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60920)) != null) return this.m61378((Compound) exp.cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable m61378(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one argument: (a) binds z160957 to a, while () or (a b) give the
			// empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(xxxx.z160957, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable z161377(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z160911)) != null) return this.m61376((Compound) exp.cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable m61376(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The first argument must match the m60908 form; flatmap passes each resulting frame
			// to call with label 0, carrying the remaining arguments, env and globals in the state
			// array.
			if(exp != Compound.nil) return this.z161375(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			else return KStream.theEmptyStream;
		}
		
		public Flowable z161373(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The arguments left after the m60908 form must number exactly one; for example (w)
			// binds z160957 to w.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(xxxx.z160957, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable z161375(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60908)) != null) return this.m61374((Compound) exp.cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable m61374(Compound exp, Frame cframe, Environment env, Globals globals) {
			// For (x y), binds m60904 to x and z160905 to y; any other length fails.
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.m60904, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160905, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable res = null;
			switch(label) {
			case 0 : 
				// Continues m61376: state[0] holds the arguments after the first, and arg is the
				// frame produced by matching the first.
				res = this.z161373(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
			}
			// Any label other than 0 returns null.
			return res;
		}
	}
}
