/*
 * Rewrites an access to the nSamplesPerSec field. apply binds the incoming arguments to Args, and
 * Evaluate tries two matchers in order on the head of that value. Each matcher returns either a
 * frame of bindings or KStream.theEmptyStream. A field access with two arguments binds Target and
 * Operand, and that frame is adjoined to the environment before RewriteFieldAccess notifies and
 * then builds a new access from the converted Target and NSamplesPerSecField. The catch-all yields
 * Compound.nil.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;

	public class com_ms_win32_MCI_WAVE_SET_PARMS_nSamplesPerSec : ClosureAtom
	{
		public com_ms_win32_MCI_WAVE_SET_PARMS_nSamplesPerSec(Environment env) : base(env)
		{	
		}
		
		/**
		* Entry point for the evaluation of the Method.
		* @arg1 the arguments of the Method
		* @return the result of the evaluation.
		*/
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env;
			env = MUtils.mmpat(
				ComMsWin32Symbols.Variables.Args,
				args, this.env); 
			return this.Evaluate(env, globals);
		}
		
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(ComMsWin32Symbols.Variables.Args).getHead();
			Flowable streamCM = null;
			Frame cframe = PairFrame.nil;
			// Order matters: the catch-all MatchAny runs only after the field-access pattern has
			// returned the empty stream.
			if((streamCM = this.MatchFieldAccess(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)streamCM.getHead());
				return this.RewriteFieldAccess(env, globals);
			}
			else if((streamCM = this.MatchAny(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)streamCM.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;		
		}
		public Flowable RewriteFieldAccess(Environment env, Globals globals)
		{
			// Notify runs first on a list holding NotifyArgument; forceAllSolutions is called on
			// its result, which is then dropped.
			env.lookupVariable(ComMsWin32Symbols.Variables.Notify).apply(env.lookupVariable(ComMsWin32Symbols.Variables.NotifyArgument).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// MakeFieldAccess gets a list of Convert applied to Target, followed by the
			// NSamplesPerSecField literal.
			return env.lookupVariable(ComMsWin32Symbols.Variables.MakeFieldAccess).apply(env.lookupVariable(ComMsWin32Symbols.Variables.Convert).apply(env.lookupVariable(ComMsWin32Symbols.Variables.Target).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,ComMsWin32Symbols.Literals.NSamplesPerSecField.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		
		
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A null result means exp lacks FieldAccessFunctor; otherwise its cdr holds the access
			// arguments.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,ComMsWin32Symbols.Variables.FieldAccessFunctor)) != null)
				return this.BindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;			
		}
		
		public Flowable BindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: arguments (obj x) bind Target to obj and Operand to x, while three
			// arguments give the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ComMsWin32Symbols.Variables.Target,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ComMsWin32Symbols.Variables.Operand,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}	
	}
}
