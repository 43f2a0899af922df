/*
 * Picks one of three results by matching an expression against patterns in a fixed order. An
 * expression (z158839 (z158835 t u)) with exactly one argument, itself a two-element target,
 * returns the value of m58874. A z158847 call with no arguments invokes the closure bound to
 * m58848, and MatchDefault is tried last. Each matcher returns a frame of bindings or
 * KStream.theEmptyStream, and Evaluate adjoins only the first frame.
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
	public class java_util_Date_clone : ClosureAtom
	{
		public java_util_Date_clone(Environment env) : base(env){
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment newEnv = null;
			newEnv = MUtils.mmpat(Symbols.z158819, args, env);
			return this.Evaluate(newEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals){
			Sexp expr = env.lookupVariable(Symbols.z158819).getHead();
			Flowable solutionStream = null;
			Frame cframe = PairFrame.nil;
			if((solutionStream = MatchMethodCall(expr, cframe, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)solutionStream.getHead());
				// No frame built here binds m58874, so its value comes from the enclosing
				// environment; it is returned as found, not applied, unlike the fallback branch.
				return env.lookupVariable(Symbols.m58874);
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
			// Only an empty argument list matches; any argument makes the fallback fail.
			if(((Object)exp == Compound.nil)){
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchMethodCall(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z158839)) != null)return MatchMethodCallArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchMethodCallArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			// Exactly one argument is allowed and it must match the target; no flatmap is needed
			// because the target's single frame is the whole result.
			if(((Object)exp != Compound.nil && (Object)(exp.cdr) == Compound.nil))return MatchTarget(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z158835)) != null)return MatchTargetArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			// For (z158835 t u), t goes under z158831 and u under m58832; a target of any other
			// length fails.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(Symbols.z158831, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m58832, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

}
