/*
 * Maps four fixed ids to functions looked up in the captured environment. One id binds a
 * two-element argument list to Name and Type, and the other three accept only an empty argument
 * list. As in the other binding closures, a match adjoins the frame to the environment and applies
 * the function to a list headed by PThis. A mismatch goes to the shared fallback.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Closures
{
	public class PairBindingClosure : ClosureAtom
	{
		private Int32 closureid = 0;
		
		public PairBindingClosure( System.Int32  cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env )
		{
			this.closureid = cid;
		}
		
		public override Flowable apply( Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Flowable ret = null;
			Flowable output = null;
			
			switch( closureid )
			{
				case 3:
					output = BindPair( args, env, globals );
					if ( output != KStream.theEmptyStream ) ret = ExpandTriple( env.adjoin( (Frame) output.getHead() ), globals );
					break;
				case 2:
					// Only an empty argument list matches. The adjoined frame has no bindings, so
					// the Emit method sees only variables already in the captured environment. Any
					// non-empty list is treated as a mismatch.
					if ( args == Compound.nil )
					{
						output = PairFrame.nil;
						ret = EmitNilPair( env.adjoin( (Frame) output.getHead() ), globals );
					}
					else output = KStream.theEmptyStream;

					break;
				case 1:
					if ( args == Compound.nil )
					{
						output = PairFrame.nil;
						ret = EmitNilSingle( env.adjoin( (Frame) output.getHead() ), globals );
					}
					else output = KStream.theEmptyStream;

					break;
				case 0:
					if ( args == Compound.nil )
					{
						output = PairFrame.nil;
						ret = EmitNilTerminal( env.adjoin( (Frame) output.getHead() ), globals );
					}
					else output = KStream.theEmptyStream;

					break;
			}

			// On a failed match, CallXOperator gives the empty stream, any other symbol is
			// returned as is, and any other value or null throws UnknownErrorException.
			if ( output == KStream.theEmptyStream )
				if ( exp == SymbolNames.CallXOperator )
					ret = KStream.theEmptyStream;
				else if ( exp is SymbolAtom )
					ret = exp;
				else throw new UnknownErrorException( exp == null ? "Out of the language" : exp.ToString() );
			return ret;
		}
		
		//----------------------------Closures-------------------------------//
		
		public Flowable BindPair( Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame f = PairFrame.nil;
			// For (n t), Name is bound to n and Type to t. A list of any other length returns the
			// empty stream.
			if ( exp.Length() == 2 )
			{
				f = f.addBinding( new Binding( SymbolNames.Name, (Flowable)( (Compound) exp ).car ) );
				exp = ( (Compound) exp ).cdr;
				f = f.addBinding( new Binding( SymbolNames.Type, (Flowable)( (Compound) exp ).car ) );
				exp = ( (Compound) exp ).cdr;
				return f;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable ExpandTriple( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// The argument list is PThis, Name, Type, built by nested cross calls ending at
			// Compound.nil, with null passed as exp.
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerAddPrimitiveType ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.Name ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.Type ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ) ), (Flowable) null, globals );
		}
		
		public Flowable EmitNilPair( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// The three Emit methods differ only in the function they look up. Each passes a
			// one-element list holding PThis.
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerHasConflicts ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), (Flowable) null, globals );
		}
		
		public Flowable EmitNilSingle( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerCloseConflictScope ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), (Flowable) null, globals );
		}
		
		public Flowable EmitNilTerminal( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerAddConflictScope ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), (Flowable) null, globals );
		}
	}
}
