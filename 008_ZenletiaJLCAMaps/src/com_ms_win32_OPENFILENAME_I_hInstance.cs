/*
 * Maps a message with two operands to a list pairing the converted target with the hInstance field
 * constant. Control runs from apply through Dispatch to MatchMessage, and BindArguments builds a
 * frame binding Target and Arguments. Dispatch adjoins that frame to the environment before
 * calling Translate, since Translate looks up Target there. When no match occurs, MatchFallback
 * decides between returning Compound.nil and Globals.FALSE.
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
	public class com_ms_win32_OPENFILENAME_I_hInstance:ClosureAtom
	{
		public com_ms_win32_OPENFILENAME_I_hInstance(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// MUtils.mmpat yields the environment in which Message is bound to args. Dispatch
			// works only on that environment and does not use the exp parameter.
			matchEnv = MUtils.mmpat(Win32MapSymbols.Variables.Message, args, env);
			return Dispatch(matchEnv, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp _MICHECK_ = env.lookupVariable(Win32MapSymbols.Variables.Message).getHead();
			Flowable head = null;
			Frame cframe = PairFrame.nil;
			// The first solution of the match is taken as the binding frame. A match is any result
			// other than the shared empty-stream sentinel.
			if ((head = MatchMessage(_MICHECK_, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) head.getHead());
				return Translate(env, globals);
			}
			else
			{
				// The fallback receives a fresh empty frame rather than one with partial bindings,
				// and the environment it adjoins is not used afterwards.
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
			return cframe;
		}
		public Flowable Translate(Environment env, Globals globals)
		{
			// These two evaluations are forced to completion and their results are discarded, so
			// their order fixes only the order of their effects.
			env.lookupVariable(Win32MapSymbols.Variables.Evaluate).apply(env.lookupVariable(Win32MapSymbols.Variables.IfForm).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Win32MapSymbols.Variables.Evaluate).apply(env.lookupVariable(Win32MapSymbols.Variables.LetForm).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is List called on Convert of Target, followed by the hInstance field
			// constant.
			return env.lookupVariable(Win32MapSymbols.Variables.List).apply(env.lookupVariable(Win32MapSymbols.Variables.Convert).apply(env.lookupVariable(Win32MapSymbols.Variables.Target).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Win32MapSymbols.Constants.HInstanceField).cross(Compound.consFunc, Compound.nil)), null, globals);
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
			// The operand list must have length exactly 2. Shorter or longer lists return the
			// empty stream, and Dispatch then falls back.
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
