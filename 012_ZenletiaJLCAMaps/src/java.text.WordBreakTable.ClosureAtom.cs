/*
 * Matches one expression against a call rule. apply binds the arguments under Expression, and
 * applyRules takes the head of that binding. If it is a $call with exactly three arguments, they
 * are bound to B, P1 and P2, the frame is adjoined to the environment, and the value bound to
 * InternalNotMap is applied. Otherwise the matchAny branch is tried, and that branch returns
 * Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using CompoundType = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.JLCA.Maps.JavaText;
namespace Zenletia.JLCA.Maps {
	public class java_text_WordBreakTable_WordBreakTable : ClosureAtom {
		public java_text_WordBreakTable_WordBreakTable(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(MapSymbols.Expression,args,env);
			return applyRules(matchedEnv,globals);
		}
		public Flowable applyRules(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(MapSymbols.Expression).getHead();
			Flowable newenv = null;
			Frame cframe = PairFrame.nil;
			// matchCall returns either the extended frame or the empty stream, which signals no
			// match.
			if((newenv = matchCall(expr,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) newenv.getHead());
				return env.lookupVariable(MapSymbols.InternalNotMap).apply(Compound.nil,null,globals);
			} else if((newenv = matchAny(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) newenv.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}
		public Flowable matchCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// The check yields null when the functor is not $call; cdr then drops the functor, so
			// only the arguments are bound.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.DollarCall)) != null) return bindCallArguments(((CompoundType) exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
		}
		public Flowable bindCallArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			// For example, ($call x y z) binds B=x, P1=y and P2=z, while two or four arguments
			// give the empty stream.
			if(exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(MapSymbols.B,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.P1,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.P2,exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}

	}
