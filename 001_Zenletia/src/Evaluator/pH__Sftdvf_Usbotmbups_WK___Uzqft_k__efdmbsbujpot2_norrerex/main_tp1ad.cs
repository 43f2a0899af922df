/*
 * Defines three Kablok runtime objects. The first is a type constructor form that matches a name,
 * modifiers and body into a binding frame, and that sets up a scope's variables when executed. The
 * second is a closure that either returns nil or rebuilds the static blocks while method-scope
 * variables are temporarily switched. The third is a closure that reads or extends the header and
 * footer comment variables. Each closure picks its behaviour from the integer id given at
 * construction and checks its arguments' shape first. When the arguments don't fit, a shared
 * fallback decides the result from the passed expression. All state is shared through Environment
 * variables that are looked up and set by symbol.
 */
using System;
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
	public class TypeConstructorForm:TypeConstructor
	{
		/// <summary>
		/// Declares VjClassDecl as a type in env, then binds functor to a new form. The constructor
		/// also binds VjClassDecl in the same env to that form, so both names end up referring to
		/// one object.
		/// </summary>
		public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolCatalog.VjClassDecl);
			return env.defineVariable((SymbolAtom)functor, (Flowable)new TypeConstructorForm(env, globals));
		}
		/// <summary>
		/// Order matters here: Inits is computed by calling Segment before the query closures are
		/// defined. The later Segment call is forced before Trans is defined.
		/// </summary>
		public  override void  execbody(Environment env, Globals globals)
		{
			env.defineVariable((SymbolAtom)SymbolCatalog.PreProcess, (Flowable)new QueryClosure(0, env, globals));
			env.defineVariable((SymbolAtom)SymbolCatalog.Inits, (Flowable)env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, (Flowable)null, globals));
			env.defineVariable((SymbolAtom)SymbolCatalog.GetInits, (Flowable)new QueryClosure(1, env, globals));
			env.defineVariable((SymbolAtom)SymbolCatalog.GetInits, (Flowable)new QueryClosure(2, env, globals));
			env.defineVariable((SymbolAtom)SymbolCatalog.GetInits, (Flowable)new QueryClosure(3, env, globals));
			// forceAllSolutions drains the stream that Segment returns, so the call is evaluated
			// now rather than lazily.
			env.lookupVariable(SymbolCatalog.Segment).apply((Sexp)((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)Compound.nil).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			env.defineVariable((SymbolAtom)SymbolCatalog.Trans, (Flowable)new StartClosure(0, env, globals));
		}
		/// <summary>
		/// Accepts only a three-element list of name, modifiers clause and body. For example, (n
		/// (ModifiersList m) b) yields a frame with Name=n, Modifiers=m and Body=b. A nil list, a
		/// list missing the second or third element, or extra elements all give the empty stream.
		/// </summary>
		public  override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
			{
				// Name is bound first, so every later step extends this frame rather than starting
				// a new one.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// flatmap passes each frame from the modifiers match to call with label 0. The
				// remaining tail, env and globals travel in the state array so that
				// BindSingleArgument can finish the match.
				return MatchFunctorCall(exp.car, cframe, env, globals).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on a one-element list. The extended frame itself is returned as the
		/// successful result, and anything else yields the empty stream.
		/// </summary>
		public  Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Body, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public  Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check returns null unless exp is accepted as a ModifiersList call. On success,
			// the cdr of the returned compound is its argument list, which must hold exactly one
			// item.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ModifiersList)) != null)
			{
				return BindSingleSymbol(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same arity rule as BindSingleArgument, but the single item is bound to Modifiers.
		/// </summary>
		public  Flowable BindSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Dispatch target for the GenericInternalFunction built in match, where arg is the frame
		/// built so far. Only label 0 is handled, and any other label returns null.
		/// </summary>
		public  override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable exp = null;
			switch (label)
			{
				
				case 0: exp = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			return exp;
		}
		/// <summary>
		/// The base is given StructureSymbol, while type is set to VjClassDecl. Env and globals are
		/// kept for later execution.
		/// </summary>
		public TypeConstructorForm(Environment e, Globals g):base(SymbolCatalog.StructureSymbol)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VjClassDecl;
			e.defineVariable(SymbolCatalog.VjClassDecl, (Flowable)this);
		}
} 
public class BootstrapClosure:ClosureAtom
	{
		/// <summary>
		/// Only an arity check: exactly one argument yields an empty frame that binds nothing, and
		/// any other count gives the empty stream.
		/// </summary>
		public Flowable EmptyFrameForSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Saves CurrentMethod into OldCurrentMethod, switches CurrentMethod to Self, and sets
		/// InsideFunction to TRUE. It then resets the local counters and rebuilds StaticBlocks.
		/// Afterwards InsideFunction is set to FALSE and CurrentMethod is restored from the saved
		/// copy. Each step is forced immediately, so the switch is in place while the block is
		/// built.
		/// </summary>
		public Flowable InitializeListOperations(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable((SymbolAtom)SymbolCatalog.OldCurrentMethod, (Flowable)env.lookupVariable(SymbolCatalog.CurrentMethod))).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentMethod, (Flowable)env.lookupVariable(SymbolCatalog.Self)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFunction, (Flowable)Globals.TRUE).forceAllSolutions();
			// NewVarCountersLocal gets the result of calling Bag with no arguments.
			env.setVariable(SymbolCatalog.NewVarCountersLocal, (Flowable)env.lookupVariable(SymbolCatalog.Bag).apply((Compound)Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			// StaticBlocks is rebuilt by Segment from its old value joined with one
			// TempBlockMarker entry. That entry wraps the header comments, Arrow applied to a list
			// holding Block, and the footer comments. The calls run while CurrentMethod is Self
			// and InsideFunction is TRUE.
			env.setVariable(SymbolCatalog.StaticBlocks, (Flowable)env.lookupVariable(SymbolCatalog.Segment).apply((Sexp)env.lookupVariable(SymbolCatalog.StaticBlocks).cross(Compound.appendFunc, (Sexp)env.lookupVariable(SymbolCatalog.TempBlockMarker).apply((Sexp)env.lookupVariable(SymbolCatalog.GetHeaderComments).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.appendFunc, (Sexp)env.lookupVariable(SymbolCatalog.Arrow).apply((Sexp)env.lookupVariable(SymbolCatalog.Block).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Sexp)env.lookupVariable(SymbolCatalog.GetFooterComments).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.appendFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFunction, (Flowable)Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentMethod, (Flowable)env.lookupVariable(SymbolCatalog.OldCurrentMethod)).forceAllSolutions();
			return Compound.nil;
		}
		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		private int closureid = 0;
		public BootstrapClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Id 0 takes no arguments and returns nil. Id 1 takes exactly one and runs
		/// InitializeListOperations in env extended by an empty frame. result2 records whether the
		/// arguments fit, and the empty stream marks a mismatch.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result1 = null;
			Flowable result2 = null;
			
			switch (closureid)
			{
				
				case 1: 
					result2 = EmptyFrameForSingleArg(args, env, globals);
					if (result2 != KStream.theEmptyStream)
					{
						result1 = InitializeListOperations(env.adjoin((Frame) result2.getHead()), globals);
					}
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						result2 = PairFrame.nil;
						result1 = ReturnNil(env.adjoin((Frame) result2.getHead()), globals);
					}
					else
					{
						result2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			// Mismatch fallback: CallXOperator yields the empty stream, and any other symbol is
			// returned as is. A non-symbol or null exp throws UnknownErrorException, with "Out of
			// the language" as the message for null.
			if (result2 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result1 = exp;
				}
				else
				{
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
				}
			}
			return result1;
		}
} 
/// <summary>
/// Ids 0 and 1 work on HeaderComments, and ids 2 and 3 work on FooterComments. The even id appends
/// one argument, and the odd id reads the variable with no arguments.
/// </summary>
public class BindingListClosure:ClosureAtom
	{
		public Flowable GetStateVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FooterComments);
		}
		public Flowable BindSingleItem(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A single argument is bound to Comments so the append step can look it up from the
			// adjoined frame.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Comments, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable AppendToStateVariable(Environment env, Globals globals)
		{
			// Joins the current FooterComments with the bound Comments, passes the result through
			// Segment, and stores it back. For example, calling id 2 with ((x)) binds Comments to
			// (x) before this step runs.
			return env.setVariable(SymbolCatalog.FooterComments, (Flowable)env.lookupVariable(SymbolCatalog.Segment).apply((Sexp)env.lookupVariable(SymbolCatalog.FooterComments).cross(Compound.appendFunc, (Sexp)env.lookupVariable(SymbolCatalog.Comments).cross(Compound.appendFunc, (Flowable)Compound.nil)), (Flowable)null, globals));
		}
		public Flowable GetSecondaryVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.HeaderComments);
		}
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Comments, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable AppendToSecondaryVariable(Environment env, Globals globals)
		{
			// Same update as AppendToStateVariable, applied to HeaderComments instead of
			// FooterComments.
			return env.setVariable(SymbolCatalog.HeaderComments, (Flowable)env.lookupVariable(SymbolCatalog.Segment).apply((Sexp)env.lookupVariable(SymbolCatalog.HeaderComments).cross(Compound.appendFunc, (Sexp)env.lookupVariable(SymbolCatalog.Comments).cross(Compound.appendFunc, (Flowable)Compound.nil)), (Flowable)null, globals));
		}
		private int closureid = 0;
		public BindingListClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// For the read ids, arguments must be nil. For the append ids, there must be exactly one
		/// argument. Reads run in env extended by an empty frame, and appends run in env extended
		/// by the Comments binding.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result1 = null;
			Flowable result2 = null;
			
			switch (closureid)
			{
				
				case 3: 
					
					if (args == Compound.nil)
					{
						result2 = PairFrame.nil;
						result1 = GetStateVariable(env.adjoin((Frame) result2.getHead()), globals);
					}
					else
					{
						result2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 2: 
					result2 = BindSingleItem(args, env, globals);
					if (result2 != KStream.theEmptyStream)
					{
						result1 = AppendToStateVariable(env.adjoin((Frame) result2.getHead()), globals);
					}
					break;
				
				case 1: 
					
					if (args == Compound.nil)
					{
						result2 = PairFrame.nil;
						result1 = GetSecondaryVariable(env.adjoin((Frame) result2.getHead()), globals);
					}
					else
					{
						result2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 0: 
					result2 = BindSingleValue(args, env, globals);
					if (result2 != KStream.theEmptyStream)
					{
						result1 = AppendToSecondaryVariable(env.adjoin((Frame) result2.getHead()), globals);
					}
					break;
				
			}
			// Same fallback as BootstrapClosure: CallXOperator yields the empty stream, other
			// symbols are returned unchanged, and anything else throws.
			if (result2 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result1 = exp;
				}
				else
				{
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
				}
			}
			return result1;
		}
} 
}
