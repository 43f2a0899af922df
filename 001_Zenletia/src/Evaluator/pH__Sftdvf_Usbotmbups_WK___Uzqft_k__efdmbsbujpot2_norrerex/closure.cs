/*
 * Two closures keep per-class evaluator state in environment variables and choose their behaviour
 * by the closure id given at construction. QueryClosure2 enters a class or interface scope in
 * ExecuteStep. It saves each register (interface, class name, class reference, declaration
 * segments, flags) into a matching Old variable before overwriting it, and RestoreRegisters copies
 * those saved values back, so ExecuteStep has to run before RestoreRegisters. Both closures also
 * keep comment lists: QueryClosure2 appends to FooterComments, while CollectClosure appends to
 * HeaderComments and replaces EmbeddedComments. The reading ids take no arguments and the writing
 * ids take exactly one.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Branch targets for the conditional built in ExecuteStep. Label 695 calls StringAppend
		/// with the list (CurrentClassName, DotSeparator, Name) to build a qualified name, and
		/// label 696 yields Name unchanged; any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label,Environment env,Globals globals)
		{
			Flowable ret = null;
			switch(label)
			{
				case 695:
					  ret = ((Flowable)env.lookupVariable(SymbolCatalog.StringAppend)).apply((Compound)env.lookupVariable(SymbolCatalog.CurrentClassName).cross(Compound.consFunc,((Sexp)InteropConstants.DotSeparator).cross(Compound.consFunc,((Flowable)env.lookupVariable(SymbolCatalog.Name)).cross(Compound.consFunc,Compound.nil))),(Flowable)null,globals);
					break;
				case 696:
					  ret = env.lookupVariable(SymbolCatalog.Name);
					break;
			}
			return ret;
		}
		public Flowable RestoreRegisters(Environment env,Globals globals)
		{
			// Puts back every register that ExecuteStep saved, calling StEndCurrentClass with no
			// arguments once CurrentInterface has been restored; each intermediate result is
			// forced with forceAllSolutions before the next statement runs.
			env.setVariable(SymbolCatalog.CurrentInterface,env.lookupVariable(SymbolCatalog.OldInterface)).forceAllSolutions();
			((Flowable)env.lookupVariable(SymbolCatalog.StEndCurrentClass)).apply(Compound.nil,null,globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideInterface,env.lookupVariable(SymbolCatalog.OldInsideInterface)).forceAllSolutions();
			env.setVariable(SymbolCatalog.PropertyDeclarations,env.lookupVariable(SymbolCatalog.OldPropertyDeclarations)).forceAllSolutions();
			env.setVariable(SymbolCatalog.EventDeclarations,env.lookupVariable(SymbolCatalog.OldEventDeclarations)).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentClassName,env.lookupVariable(SymbolCatalog.OldClassName)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFunction,env.lookupVariable(SymbolCatalog.OldInsideFunction)).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentClassRef,env.lookupVariable(SymbolCatalog.OldCurrentClassRef)).forceAllSolutions();
			// The last restore's result is returned without forcing, leaving that to the caller.
			return env.setVariable(SymbolCatalog.MigratedClassName,env.lookupVariable(SymbolCatalog.OldMigratedClassName));
		}
		public Flowable ExecuteStep(Environment env,Globals globals)
		{
			// Each register is copied to its Old counterpart before it is overwritten; swapping
			// any such pair would save the new value and lose the outer one that RestoreRegisters
			// needs.
			env.setVariable(SymbolCatalog.OldInsideInterface,env.lookupVariable(SymbolCatalog.InsideInterface)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideInterface,(Flowable)Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldInsideFunction,env.lookupVariable(SymbolCatalog.InsideFunction)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFunction,(Flowable)Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldInterface,env.lookupVariable(SymbolCatalog.CurrentInterface)).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentInterface,env.lookupVariable(SymbolCatalog.Self)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldCurrentClassRef,env.lookupVariable(SymbolCatalog.CurrentClassRef)).forceAllSolutions();
			// The class reference is the IdSymbol function applied to the one-element list (Name);
			// it must be set before the SetContextClassification call below reads it.
			env.setVariable(SymbolCatalog.CurrentClassRef,((Flowable)env.lookupVariable(SymbolCatalog.IdSymbol)).apply(((Flowable)env.lookupVariable(SymbolCatalog.Name)).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldPropertyDeclarations,env.lookupVariable(SymbolCatalog.PropertyDeclarations)).forceAllSolutions();
			// Property and event declarations each start from their own result of Segment called
			// with no arguments.
			env.setVariable(SymbolCatalog.PropertyDeclarations,((Flowable)env.lookupVariable(SymbolCatalog.Segment)).apply(Compound.nil,null,globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldEventDeclarations,env.lookupVariable(SymbolCatalog.EventDeclarations)).forceAllSolutions();
			env.setVariable(SymbolCatalog.EventDeclarations,((Flowable)env.lookupVariable(SymbolCatalog.Segment)).apply(Compound.nil,null,globals)).forceAllSolutions();
			// Builds a callable from the SetContextClassification compound and the new
			// CurrentClassRef, then applies it to the list (TypeName).
			MUtils.theexecuting(new Compound(SymbolCatalog.SetContextClassification,Compound.nil),env.lookupVariable(SymbolCatalog.CurrentClassRef)).apply(((Flowable)env.lookupVariable(SymbolCatalog.TypeName)).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// OldClassName has to be saved before the next line replaces CurrentClassName, because
			// that line reads the outer name to build the new one.
			env.setVariable(SymbolCatalog.OldClassName,env.lookupVariable(SymbolCatalog.CurrentClassName)).forceAllSolutions();
			// IsEqual compares the outer CurrentClassName with InteropConstants.EmptyString. Its
			// result is flat-mapped through an ifinternalfunction holding labels 696 and 695,
			// which call back into ifmethod to give either the bare Name or the outer name, dot
			// separator and Name joined by StringAppend.
			env.setVariable(SymbolCatalog.CurrentClassName,((Flowable)env.lookupVariable(SymbolCatalog.IsEqual)).apply(((Flowable)env.lookupVariable(SymbolCatalog.CurrentClassName)).cross(Compound.consFunc,((Sexp)InteropConstants.EmptyString).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(696,695,this,env,globals))).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentClassNameForLog,env.lookupVariable(SymbolCatalog.CurrentClassName)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldMigratedClassName,env.lookupVariable(SymbolCatalog.MigratedClassName)).forceAllSolutions();
			// MigratedClassName starts each scope as nil.
			env.setVariable(SymbolCatalog.MigratedClassName,(Flowable)Compound.nil).forceAllSolutions();
			// The new class name goes to StSetCurrentClass, and that call's result is what
			// ExecuteStep returns.
			return ((Flowable)env.lookupVariable(SymbolCatalog.StSetCurrentClass)).apply(((Flowable)env.lookupVariable(SymbolCatalog.CurrentClassName)).cross(Compound.consFunc,Compound.nil),null,globals);
		}
		public Flowable GetResults(Environment env,Globals globals)
		{
			// Reads the footer list as built up by AppendResult.
			return env.lookupVariable(SymbolCatalog.FooterComments);
		}
		/// <summary>
		/// Chooses which of the four behaviours apply performs; ids outside 0 to 3 match no case,
		/// so apply returns null.
		/// </summary>
		private int closureid = 0;
		public QueryClosure2(int cid,Environment env,Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Ids 1 to 3 accept only an empty argument list and run in a fresh empty frame adjoined to
		/// the closure's environment; id 0 binds one argument. Any other argument shape sets
		/// newframe to the empty stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ret = null;
			Flowable newframe = null;
			switch(closureid)
			{
				case 3:
				{
					if(args == Compound.nil)
					{
						newframe = PairFrame.nil;
						ret = RestoreRegisters(env.adjoin((Frame)newframe.getHead()),globals);
					}
					else
						newframe = KStream.theEmptyStream;
					break;
				}
				case 2:
				{
					if(args == Compound.nil)
					{
						newframe = PairFrame.nil;
						ret = ExecuteStep(env.adjoin((Frame)newframe.getHead()),globals);
					}
					else
						newframe = KStream.theEmptyStream;
					break;
				}
				case 1:
				{
					if(args == Compound.nil)
					{
						newframe = PairFrame.nil;
						ret = GetResults(env.adjoin((Frame)newframe.getHead()),globals);
					}
					else
						newframe = KStream.theEmptyStream;
					break;
				}
				case 0:
				{
					newframe = this.BindSingleArgument(args, env, globals);
					if (newframe != KStream.theEmptyStream)
						ret = this.AppendResult(env.adjoin((Frame)newframe.getHead()), globals);
					break;
				}
			}
			// On an argument mismatch the result depends on exp: CallXOperator gets the empty
			// stream, any other symbol is returned as is, and anything else, null included, raises
			// UnknownErrorException.
			if (newframe == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator) ret = KStream.theEmptyStream;
				else if (exp is SymbolAtom) ret = exp;
				else throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			}
			return ret;
		}
		/// <summary>
		/// Binds Comments to the only element of a one-element list. For (x) the frame holds
		/// Comments = x; for () or (x y) the empty stream tells apply the arguments did not match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Environment env, Globals globals)
		{
		    Frame ret = PairFrame.nil;
            if(exp!=Compound.nil && exp.cdr==Compound.nil)
            {
                ret = ret.addBinding(new Binding(SymbolCatalog.Comments,exp.car));
                return ret;
            }
            return KStream.theEmptyStream;
        }
		public Flowable AppendResult(Environment env,Globals globals)
		{
			// Builds the argument list by appending FooterComments and the one-element list of
			// Comments with appendFunc, passes it to Segment and stores the result back in
			// FooterComments.
			return env.setVariable(SymbolCatalog.FooterComments,((Flowable)env.lookupVariable(SymbolCatalog.Segment)).apply((Compound)env.lookupVariable(SymbolCatalog.FooterComments).cross(Compound.appendFunc,((Flowable)env.lookupVariable(SymbolCatalog.Comments)).cross(Compound.appendFunc,Compound.nil)),null,globals));
		}
	}
	/// <summary>
	/// Uses the same dispatch and mismatch handling as QueryClosure2: id 3 reads HeaderComments, id
	/// 2 appends one argument to it, id 1 reads EmbeddedComments and id 0 replaces it with one
	/// argument.
	/// </summary>
	public class CollectClosure : ClosureAtom
	{
		private int closureid = 0;
		public CollectClosure(int cid,Environment env,Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ret = null;
			Flowable newframe = null;
			switch(closureid)
			{
				case 3:
				{
					if(args == Compound.nil)
					{
						newframe = PairFrame.nil;
						ret = GetAccumulated(env.adjoin((Frame)newframe.getHead()),globals);
					}
					else
						newframe = KStream.theEmptyStream;
					break;
				}
				case 2:
				{
					newframe = BindSingleValue(args, env, globals);
					if (newframe != KStream.theEmptyStream)
						ret = AppendAccumulated(env.adjoin((Frame)newframe.getHead()), globals);
					break;
				}
				case 1:
				{
					if(args == Compound.nil)
					{
						newframe = PairFrame.nil;
						ret = GetHeldValue(env.adjoin((Frame)newframe.getHead()),globals);
					}
					else
						newframe = KStream.theEmptyStream;
					break;
				}
				case 0:
				{
					newframe = BindHeldValue(args, env, globals);
					if (newframe != KStream.theEmptyStream)
						ret = StoreHead(env.adjoin((Frame)newframe.getHead()), globals);
					break;
				}
			}
			if (newframe == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator) ret = KStream.theEmptyStream;
				else if (exp is SymbolAtom) ret = exp;
				else throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			}
			return ret;
		}
		public Flowable GetAccumulated(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.HeaderComments);
		}
		/// <summary>
		/// Same one-argument rule as BindHeldValue: only a one-element list binds Comments, and
		/// anything else yields the empty stream.
		/// </summary>
		public Flowable BindSingleValue(Compound exp,Environment env, Globals globals)
		{
		    Frame ret = PairFrame.nil;
            if(exp!=Compound.nil && exp.cdr==Compound.nil)
            {
                ret = ret.addBinding(new Binding(SymbolCatalog.Comments,exp.car));
                return ret;
            }
            return KStream.theEmptyStream;
        }
		public Flowable AppendAccumulated(Environment env,Globals globals)
		{
			// Mirrors AppendResult, but on HeaderComments.
			return env.setVariable(SymbolCatalog.HeaderComments,((Flowable)env.lookupVariable(SymbolCatalog.Segment)).apply((Compound)env.lookupVariable(SymbolCatalog.HeaderComments).cross(Compound.appendFunc,((Flowable)env.lookupVariable(SymbolCatalog.Comments)).cross(Compound.appendFunc,Compound.nil)),null,globals));
		}
		public Flowable GetHeldValue(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EmbeddedComments);
		}
		public Flowable BindHeldValue(Compound exp,Environment env, Globals globals)
		{
		    Frame ret = PairFrame.nil;
            if(exp!=Compound.nil && exp.cdr==Compound.nil)
            {
                ret = ret.addBinding(new Binding(SymbolCatalog.Comments,exp.car));
                return ret;
            }
            return KStream.theEmptyStream;
        }
		public Flowable StoreHead(Environment env,Globals globals)
		{
			// Unlike the header list, EmbeddedComments is overwritten rather than appended; the
			// assignment is forced before the value is read back and returned.
			env.setVariable(SymbolCatalog.EmbeddedComments,env.lookupVariable(SymbolCatalog.Comments)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.EmbeddedComments);
		}
	}
}
