/*
 * Rewrites one expression by trying three patterns in a fixed order and acting on the first that
 * matches. apply binds the incoming arguments under Symbols.z158819, and Evaluate takes the first
 * element of that binding as the expression. A call shaped (z158839 (z158835 t u) v) is rebuilt by
 * BuildReplacement. A z158847 call with exactly one argument invokes the closure bound to m58848,
 * and MatchDefault is tried last. Each matcher returns a frame of bindings or
 * KStream.theEmptyStream, and only the first frame is adjoined.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
	public class java_util_Date_before : ClosureAtom
	{
		public java_util_Date_before(Environment env) : base(env){
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment newEnv = null;
			// mmpat builds newEnv from the closure's env with the whole argument list bound under
			// Symbols.z158819, which Evaluate reads back.
			newEnv = MUtils.mmpat(Symbols.z158819, args, env);
			return this.Evaluate(newEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals){
			Sexp expr = env.lookupVariable(Symbols.z158819).getHead();
			Flowable solutionStream = null;
			Frame cframe = PairFrame.nil;
			// The method-call form is tried first, so an expression that also fits a later pattern
			// is handled here; other solutions after the head frame are ignored.
			if((solutionStream = MatchMethodCall(expr, cframe, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)solutionStream.getHead());
				return BuildReplacement(env, globals);
			}
			if((solutionStream = MatchFallbackCall(expr, cframe, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)solutionStream.getHead());
				return env.lookupVariable(Symbols.m58848).apply(Compound.nil, null, globals);
			}
			if((solutionStream = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)solutionStream.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals){
			return cframe;
		}

		public Flowable MatchFallbackCall(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z158847)) != null)return MatchFallbackArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchFallbackArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			// Exactly one argument is accepted and bound under m58836; an empty list or two or
			// more arguments fail.
			if(((Object)exp != Compound.nil && (Object)(exp.cdr) == Compound.nil)){
				cframe = cframe.addBinding(new Binding(Symbols.m58836, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable BuildReplacement(Environment env, Globals globals){
			// The closure bound to z158841 runs first for its effects; forceAllSolutions drains
			// all its solutions and the value is discarded.
			env.lookupVariable(Symbols.z158841).apply(Compound.nil, null, globals).forceAllSolutions();
			// For (z158839 (z158835 t u) v) this evaluates m58842(z158861(m58844(t), m58844(v))):
			// each value is wrapped in a one-element list, the two m58844 results form z158861's
			// argument list, and its result is passed alone to m58842.
			return env.lookupVariable(Symbols.m58842).apply(env.lookupVariable(Symbols.z158861).apply(env.lookupVariable(Symbols.m58844).apply(env.lookupVariable(Symbols.z158831).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m58844).apply(env.lookupVariable(Symbols.m58836).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		public Flowable MatchMethodCall(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z158839)) != null)return MatchMethodCallArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchMethodCallArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			// flatmap sends each frame from the target match through call with label 0, which
			// checks the remaining arguments against that frame.
			if(((Object)exp != Compound.nil)){
				Flowable stream = MatchTarget(exp.car, cframe, env, globals);
				return stream.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchArgument(Compound exp, Frame cframe, Environment env, Globals globals){
			if(((Object)exp != Compound.nil && (Object)(exp.cdr) == Compound.nil)){
				cframe = cframe.addBinding(new Binding(Symbols.m58836, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z158835)) != null)return MatchTargetArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(Symbols.z158831, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m58832, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// state holds the leftover arguments, environment and globals captured in
		/// MatchMethodCallArgs; arg is a frame from MatchTarget; labels other than 0 return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable result = null;
			switch(label){
				case 0:{
					result = MatchArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			}
			return result;
		}
	}
}
