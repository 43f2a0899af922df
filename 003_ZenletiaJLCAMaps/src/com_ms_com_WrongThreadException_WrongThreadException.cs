/*
 * Rewrites a $call expression into a %new wrapping a %call on the current class, by matching the
 * expression against patterns and building the replacement from closures looked up in the
 * environment. apply binds its arguments to Expression. evaluateExpression then tries the
 * two-operand pattern, the one-operand pattern and a catch-all, taking the first whose result is
 * not the empty stream. A successful matcher's frame holds B and P and is adjoined to the
 * environment before the builders run.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.JLCA.Maps.MapSymbols;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_com_WrongThreadException_WrongThreadException:ClosureAtom
	{
	
		public com_ms_com_WrongThreadException_WrongThreadException(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv=null;
			matchEnv = MUtils.mmpat(Symbols.Expression,args,env);
			return evaluateExpression(matchEnv, globals);
		}
		public Flowable evaluateExpression(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(Symbols.Expression).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			// The two-operand check comes first. For ($call x y), B=x and P=y, and the result is
			// %new applied to %call of (current-class, %param of (-> y)).
			if ((match = matchCallWithArgument(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(Symbols.New).apply(
					env.lookupVariable(Symbols.Call).apply(
						env.lookupVariable(Symbols.CurrentClass).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(Symbols.Param).apply(
								env.lookupVariable(Symbols.Arrow).apply(env.lookupVariable(Symbols.P).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil),
								null, globals).cross(Compound.consFunc, Compound.nil)),
						null, globals).cross(Compound.consFunc, Compound.nil),
					null, globals);
			}
			else if ((match = matchCallWithoutArgument(expression, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// Reached for ($call x) with B=x. %param is applied to an empty list, so the call
				// is built without an argument.
				return env.lookupVariable(Symbols.New).apply(
					env.lookupVariable(Symbols.Call).apply(
						env.lookupVariable(Symbols.CurrentClass).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(Symbols.Param).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
						null, globals).cross(Compound.consFunc, Compound.nil),
					null, globals);
			}
			else if ((match = matchAnything(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// An expression that fits neither call shape ends here and yields the empty list.
				// Examples are ($call x y z) and any form whose functor check against $call
				// returns null.
				env = env.adjoin((Frame) match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchCallWithoutArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DollarCall))!= null)
				return bindTarget(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one operand: a non-empty list whose tail is empty. For ($call x y),
			// the tail (y) is not empty, so the match fails.
			if((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.B, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable matchCallWithArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DollarCall))!= null)
				return bindTargetAndArgument(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindTargetAndArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required. The target is bound to B and the argument to P,
			// each added to the frame passed in.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.B, exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.P, exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
