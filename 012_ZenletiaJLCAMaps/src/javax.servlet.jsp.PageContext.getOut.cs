/*
 * Implements a closure that pattern-matches its argument against three shapes and builds a result
 * by applying functions it looks up in the environment. apply binds the argument and passes the
 * environment to z176943. z176943 tries the matchers z176947, m76958 and z176959 in that order and
 * takes the first one that does not return the empty stream. The winning matcher returns a frame
 * of bindings, which is adjoined to the environment before that branch's expression is built. The
 * first branch then goes on through flatmap steps that carry the environment and globals and come
 * back into this class through call and ifmethod by integer label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class javax_servlet_jsp_PageContext_getOut : ClosureAtom {
		public javax_servlet_jsp_PageContext_getOut(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			// mmpat matches args against the pattern keyed by z176273 and returns an environment
			// holding the matched value, which z176943 reads back under that same key.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176273, args, this.env);
			return z176943(env, globals);
		}
		public Flowable z176943(Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			Flowable cflow = null;
			Sexp tempExpr;
			// tempExpr keeps the head of the bound value so the later branches test it without
			// another lookup. This branch needs functor z176331 with one argument, and that
			// argument must have functor m76296 with exactly two arguments.
			if ((cflow = z176947(tempExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176273).getHead(), frame, env, globals)) != KStream.theEmptyStream) {
				// Adjoining makes m76292 and z176293 visible here and to the ifmethod steps, which
				// receive this adjoined env.
				env = env.adjoin((Frame) cflow.getHead());
				Flowable result1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76956).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76952, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176953)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76954).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxxx.z176955).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				// Label 1 routes the value to z176949, and its outcome feeds an ifinternalfunction
				// that uses ifmethod labels 180 and 179.
				return result1.flatmap(new GenericInternalFunction(this, 1, new object[] {env, globals})).flatmap(new ifinternalfunction(180, 179, this, env, globals));
			}
			else if ((cflow = m76958(tempExpr, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) cflow.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76432).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76340).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176341).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxxx.z171397).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176285).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxxx.m72070).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((cflow = z176959(tempExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) cflow.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable z176959(Sexp expr, Frame cframe, Environment env, Globals globals){ 						
			return cframe;
		}
		 
		public Flowable m76958(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A non-null result means the functor matched, and its cdr is the argument list
			// checked next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76338)) != null) return z176957(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z176957(Compound exp, Frame cframe, Environment env, Globals globals){ 						
			// The argument list must be empty; anything else rejects the match.
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		 
		public Flowable z176949(Sexp arg, Environment env, Globals globals) {
			// This is the label 1 step. A symbolic value cannot be tested against FALSE, so it
			// throws instead.
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			// A FALSE first result triggers a second attempt: the same call with z176951 in place
			// of m76956. Its value is then sent through label 0 (m76950). Any other value passes
			// through unchanged.
			if (arg == Globals.FALSE) {
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176951).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76952, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176953)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76954).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxxx.z176955).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {env, globals}));
			}
			else return arg;
		}
		public Flowable m76950(Sexp arg, Environment env, Globals globals) {
			// Label 0 step: a symbolic value throws, and any other value, FALSE included, is
			// returned as it is.
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE) return Globals.FALSE;
			else return arg;
		}
		 
		public Flowable z176947(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176331)) != null) return m76946(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m76946(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one argument: the list is non-empty and its tail is empty.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return z176945(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z176945(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76296)) != null) return m76944(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		 
		public Flowable m76944(Compound exp, Frame cframe, Environment env, Globals globals) { 			 
			// Needs exactly two arguments, or the result is the empty stream. For (m76296 a b),
			// m76292 is bound to a and z176293 to b on the frame passed in.
			if (exp.Length() == 2) { 		 
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76292, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176293, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The labels match those given to GenericInternalFunction in this class. Any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 0: result = m76950(arg, (Environment)state[0], (Globals)state[1]); break;
				case 1: result = z176949(arg, (Environment)state[0], (Globals)state[1]); break;
			}
			return result;
		}
		
		public override Flowable ifmethod(int label, Environment env, Globals globals) {
			Flowable result = null;
			switch (label) {
				// Label 179 reads m76292, which m76944 binds, so it only works with the
				// environment adjoined in the first branch.
				case 179: result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176297).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76298).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76292).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxxx.z171397).cross(Compound.consFunc, Compound.nil)), null, globals); break;
				// Label 180 uses no matched bindings. It combines z176285 applied to the constant
				// m76948 with the result of calling z176335 with no arguments.
				case 180: result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.m76334).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176285).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxxx.m76948).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176335).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); break;
			}
			// Any label other than 179 or 180 yields null.
			return result;
		}
	}
}
