/*
 * Rewrites a matched message form into a list holding the converted target and the Flags field
 * constant. apply binds the incoming arguments to Message, and Dispatch takes the head of that
 * binding. MatchMessage and BindArguments then check the functor and bind Target and Arguments.
 * The frame is adjoined before Translate runs because Translate reads Target from the environment.
 * A failed match goes to MatchFallback, which yields Compound.nil or Globals.FALSE.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OPENFILENAME_I_Flags:ClosureAtom
	{
		public com_ms_win32_OPENFILENAME_I_Flags(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(Win32MapSymbols.Variables.Message, args, env);
			return Dispatch(matchEnv, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp _MICHECK_ = env.lookupVariable(Win32MapSymbols.Variables.Message).getHead();
			Flowable head = null;
			Frame cframe = PairFrame.nil;
			// KStream.theEmptyStream is the no-match sentinel and is compared by reference; any
			// other result is a stream whose head is the binding frame.
			if ((head = MatchMessage(_MICHECK_, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) head.getHead());
				return Translate(env, globals);
			}
			else
			{
				if ((head = MatchFallback(_MICHECK_, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) head.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the given frame unchanged, so whether Dispatch takes its fallback branch
			// depends only on the frame it passes in.
			return cframe;
		}
		public Flowable Translate(Environment env, Globals globals)
		{
			// IfForm is evaluated before LetForm. Each result is forced to completion and then
			// dropped, so both run only for their effects, and before the list is built.
			env.lookupVariable(Win32MapSymbols.Variables.Evaluate).apply(env.lookupVariable(Win32MapSymbols.Variables.IfForm).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Win32MapSymbols.Variables.Evaluate).apply(env.lookupVariable(Win32MapSymbols.Variables.LetForm).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// List receives two arguments: Convert applied to the bound Target, then the Flags
			// field constant.
			return env.lookupVariable(Win32MapSymbols.Variables.List).apply(env.lookupVariable(Win32MapSymbols.Variables.Convert).apply(env.lookupVariable(Win32MapSymbols.Variables.Target).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Win32MapSymbols.Constants.FlagsField).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchMessage(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Win32MapSymbols.Variables.MessageFunctor)) != null)
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only exactly two operands match. For example, (functor obj args) binds Target to obj
			// and Arguments to args, while one or three operands give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Win32MapSymbols.Variables.Target, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Win32MapSymbols.Variables.Arguments, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
