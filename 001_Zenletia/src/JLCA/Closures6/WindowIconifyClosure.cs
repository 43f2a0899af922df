/*
 * Turns a one-argument call into a generated declaration for the window iconified or deiconified
 * event, choosing between the two by the id given to the constructor. apply first binds the single
 * argument to ExpressionSymbol, then the chosen closure reads that binding back from the adjoined
 * environment and matches it against an OldParamsSymbol form with exactly one parameter, bound to
 * PSymbol. On a match, the closure looks up builder functions such as NewDeclSymbol,
 * NewParamsSymbol and IdSymbol in the environment and applies them to build the result. The
 * iconified and deiconified paths differ only in the event name they put into the declaration.
 */
using System;
using static Zenletia.JLCA.Closures6.WellKnownSymbols;

namespace Zenletia.JLCA.Closures6
{
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	
	public class WindowAdapterClosure:ClosureAtom{
		/// <summary>
		/// Selects the branch in apply: 1 runs the iconified closure and 0 the deiconified one; any
		/// other value matches neither case.
		/// </summary>
		private int closureid=0;
		public WindowAdapterClosure(int cid, Environment env, Globals globals):base(env) {
			this.closureid=cid;
		}
		/// <summary>
		/// Accepts only a list of exactly one element, binding it to ExpressionSymbol in a fresh
		/// frame; an empty list or one with two or more elements gives the empty stream, which
		/// apply treats as no match.
		/// </summary>
		public Flowable match_iconified_args(Compound exp,Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(ExpressionSymbol,(Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// args is the call's argument list and exp is what the fallback inspects when args do not
		/// match; the closure runs in env adjoined with the head of the matched frame, so
		/// ExpressionSymbol is visible to it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable frame = null;
			// For an id other than 0 or 1, frame stays null, which is not the empty stream, so the
			// fallback is skipped and null is returned.
			switch(closureid){
				case 1: { frame = match_iconified_args(args, env, globals); 
						if (frame != KStream.theEmptyStream)
						 res = window_iconified(env.adjoin((Frame)frame.getHead()),globals); 
						 break; }
				case 0: { frame = match_deiconified_args(args, env, globals); 
						if (frame != KStream.theEmptyStream)
						 res = window_deiconified(env.adjoin((Frame)frame.getHead()),globals); 
						 break; }
			}
			// Reached only after a failed argument match, for example a call with zero or two
			// arguments.
			if(frame == KStream.theEmptyStream)
			{
				
			// Three outcomes: CallXOperatorSymbol yields the empty stream, any other symbol atom
			// is returned unchanged, and anything else throws, with a fixed message when exp is
			// null.
			if(exp == CallXOperatorSymbol)
			res= KStream.theEmptyStream;
			else if (exp is SymbolAtom )
			res= exp;
			else throw new UnknownErrorException(exp == null? "Out of the language" :  exp.ToString());
			}
			return res;
		}
		#region Closures
		/// <summary>
		/// Fallback condition for the window iconified closure.
		/// </summary>
		/// <param name="expr">
		/// A <see cref="Sexp"/>
		/// </param>
		/// <param name="cframe">
		/// A <see cref="Frame"/>
		/// </param>
		/// <param name="env">
		/// A <see cref="Environment"/>
		/// </param>
		/// <param name="globals">
		/// A <see cref="Globals"/>
		/// </param>
		/// <returns>
		/// A <see cref="Flowable"/>
		/// </returns>
		public Flowable iconified_condition(Sexp expr, Frame cframe, Environment env, Globals globals)	{		
			// Returns the frame it is given unchanged, so the caller's test against the empty
			// stream depends only on the frame it passes in.
			return cframe;		}

		/// <summary>
		/// Pattern check for the window iconified closure.
		/// </summary>
		/// <param name="exp">
		/// A <see cref="Sexp"/>
		/// </param>
		/// <param name="cframe">
		/// A <see cref="Frame"/>
		/// </param>
		/// <param name="env">
		/// A <see cref="Environment"/>
		/// </param>
		/// <param name="globals">
		/// A <see cref="Globals"/>
		/// </param>
		/// <returns>
		/// A <see cref="Flowable"/>
		/// </returns>
		public Flowable iconified_pattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is overwritten with the helper's result, so the cdr taken below is read from
			// that returned expression rather than the original.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, OldParamsSymbol)) != null)
			{
				return iconified_pattern_args(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the pattern arguments for the window iconified closure.
		/// </summary>
		/// <param name="exp">
		/// A <see cref="Compound"/>
		/// </param>
		/// <param name="cframe">
		/// A <see cref="Frame"/>
		/// </param>
		/// <param name="env">
		/// A <see cref="Environment"/>
		/// </param>
		/// <param name="globals">
		/// A <see cref="Globals"/>
		/// </param>
		/// <returns>
		/// A <see cref="Flowable"/>
		/// </returns>
		public Flowable iconified_pattern_args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element rule as match_iconified_args: for (OldParams x) the cdr is (x), so
			// PSymbol is bound to x; for (OldParams x y) the cdr has a second element and the
			// empty stream is returned.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PSymbol,(Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point used by apply; it expects an environment in which ExpressionSymbol is
		/// already bound.
		/// </summary>
		public Flowable window_iconified(Environment env, Globals globals)
		{
			return closure_window_iconified(env, globals);
		}

		/// <summary>
		/// Closure for the window iconified event.
		/// </summary>
		/// <param name="env">
		/// A <see cref="Environment"/>
		/// </param>
		/// <param name="globals">
		/// A <see cref="Globals"/>
		/// </param>
		/// <returns>
		/// A <see cref="Flowable"/>
		/// </returns>
		public Flowable closure_window_iconified(Environment env, Globals globals)	{		
			// The expression comes from the binding made by match_iconified_args, taken as the
			// head of the looked-up value.
			Sexp expr = env.lookupVariable(ExpressionSymbol).getHead();
			Flowable psuccess = null;
			Frame cframe = PairFrame.nil;
			// The pattern is tried first; the condition branch below runs only when the pattern
			// gives the empty stream.
			if((psuccess = iconified_pattern(expr,cframe,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)psuccess.getHead());
				// Builds the argument list for NewDeclSymbol by chaining cross with
				// Compound.consFunc, each chain ending in Compound.nil: FALSE, public modifiers,
				// WindowIconifiedName, a params list and a return type from SystemVoidLower. The
				// params list holds two by-value variables, EventSenderName typed SystemObjectType
				// and a name taken by MUtils.theexecuting from the PSymbol binding typed
				// EventArgsType.
				return env.lookupVariable(NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc,env.lookupVariable(NewModifiersSymbol).apply(env.lookupVariable(PublicSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,EventNameMappings.WindowIconifiedName.cross(Compound.consFunc,env.lookupVariable(NewParamsSymbol).apply(env.lookupVariable(VariableSymbol).apply(env.lookupVariable(ByValSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(IdSymbol).apply(EventNameMappings.SystemObjectType.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(VariableSymbol).apply(env.lookupVariable(ByValSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(VarSymbol).apply(MUtils.theexecuting(new Compound(NameSymbol,Compound.nil),env.lookupVariable(PSymbol)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(IdSymbol).apply(EventNameMappings.EventArgsType.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
			}
			else if((psuccess = iconified_condition(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				// The adjoined environment is local and goes unused here; this branch's result is
				// the empty compound.
				env=env.adjoin((Frame)psuccess.getHead());
				return Compound.nil;
			}
			// Returned when both the pattern and the condition give the empty stream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Same single-argument rule as match_iconified_args, used by apply when closureid is 0.
		/// </summary>
		public Flowable match_deiconified_args(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ExpressionSymbol,(Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable window_deiconified(Environment env, Globals globals)
		{
			return closure_window_deiconified(env, globals);
		}
		/// <summary>
		/// Mirrors closure_window_iconified step for step: the same pattern, condition and fallback
		/// order, returning Compound.nil or Globals.FALSE in the same cases.
		/// </summary>
		public Flowable closure_window_deiconified(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(ExpressionSymbol).getHead();
			Flowable psuccess = null;
			Frame cframe = PairFrame.nil;
			if((psuccess = deiconified_pattern(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)psuccess.getHead());
				// Same declaration as the iconified closure, with WindowDeiconifiedName as the
				// only difference.
				return env.lookupVariable(NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc,env.lookupVariable(NewModifiersSymbol).apply(env.lookupVariable(PublicSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,EventNameMappings.WindowDeiconifiedName.cross(Compound.consFunc,env.lookupVariable(NewParamsSymbol).apply(env.lookupVariable(VariableSymbol).apply(env.lookupVariable(ByValSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(IdSymbol).apply(EventNameMappings.SystemObjectType.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(VariableSymbol).apply(env.lookupVariable(ByValSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(VarSymbol).apply(MUtils.theexecuting(new Compound(NameSymbol,Compound.nil),env.lookupVariable(PSymbol)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(IdSymbol).apply(EventNameMappings.EventArgsType.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
			}
			else if((psuccess = deiconified_condition(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)psuccess.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Like iconified_condition, passes the given frame straight through.
		/// </summary>
		public Flowable deiconified_condition(Sexp expr, Frame cframe, Environment env, Globals globals)
		{		
			return cframe;
		}
		/// <summary>
		/// Requires the OldParamsSymbol functor; otherwise returns the empty stream so the caller
		/// tries the condition.
		/// </summary>
		public Flowable deiconified_pattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, OldParamsSymbol)) != null)
			{
				return deiconified_pattern_args(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the sole parameter to PSymbol, which the deiconified closure reads when it names
		/// the second parameter; zero or several parameters give the empty stream.
		/// </summary>
		public Flowable deiconified_pattern_args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PSymbol,(Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
	}
}
