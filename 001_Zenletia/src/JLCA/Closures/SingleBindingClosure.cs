/*
 * Maps four fixed ids to functions looked up in the captured environment. Ids 3 and 2 accept only
 * an empty argument list, and ids 1 and 0 accept exactly one argument, bound to Package. On a
 * match the frame is adjoined to the environment, and the function is applied to a list of PThis
 * plus any bound value. On a mismatch the shared fallback returns the empty stream, returns a
 * symbol expression, or throws.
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
	public class SingleBindingClosure : ClosureAtom
	{
		/// <summary>
		/// Fixed at construction and read only by the switch in apply.
		/// </summary>
		private Int32 closureid = 0;
		
		public SingleBindingClosure( System.Int32  cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env )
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
					// Here the empty argument list is the only match, and the adjoined frame holds
					// no bindings.
					if ( args == Compound.nil )
					{
						output = PairFrame.nil;
						ret = ExpandEmptyList( env.adjoin( (Frame) output.getHead() ), globals );
					}
					else output = KStream.theEmptyStream;

					break;
				case 2:
					if ( args == Compound.nil )
					{
						output = PairFrame.nil;
						ret = ExpandEmptyPair( env.adjoin( (Frame) output.getHead() ), globals );
					}
					else output = KStream.theEmptyStream;

					break;
				case 1:
					// Cases 1 and 0 use the same one-element check and binding and differ only in
					// the function applied afterwards.
					output = BindSingleArg( args, env, globals );
					if ( output != KStream.theEmptyStream ) ret = ExpandSingleBinding( env.adjoin( (Frame) output.getHead() ), globals );
					break;
				case 0:
					output = BindLoneArg( args, env, globals );
					if ( output != KStream.theEmptyStream ) ret = ExpandLoneBinding( env.adjoin( (Frame) output.getHead() ), globals );
					break;
			}

			// On a failed match, the CallXOperator value is checked before the SymbolAtom test so
			// that it yields the empty stream. Any other symbol is returned unchanged, and
			// anything else, including null, raises UnknownErrorException.
			if ( output == KStream.theEmptyStream )
				if ( exp == SymbolNames.CallXOperator )
					ret = KStream.theEmptyStream;
				else if ( exp is SymbolAtom )
					ret = exp;
				else throw new UnknownErrorException( exp == null ? "Out of the language" : exp.ToString() );
			return ret;
		}
		
		//----------------------------Closures-------------------------------//
		
		public Flowable ExpandEmptyList( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Applies the looked-up function to a list holding only PThis, with null as exp.
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerCloseLocalScope ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), (Flowable) null, globals );
		}
		
		public Flowable ExpandEmptyPair( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerAddLocalScope ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), (Flowable) null, globals );
		}
		
		public Flowable BindSingleArg( Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame f = PairFrame.nil;
			// Matches a list of exactly one element: (p) binds Package to p, while () or (p q)
			// returns the empty stream.
			if ( exp != Compound.nil && ( (Compound) exp ).cdr == Compound.nil )
			{
				f = f.addBinding( new Binding( SymbolNames.Package, (Flowable)( (Compound) exp ).car ) );
				return f;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable ExpandSingleBinding( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerIsLibrary ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.Package ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ), (Flowable) null, globals );
		}
		
		public Flowable BindLoneArg( Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame f = PairFrame.nil;
			if ( exp != Compound.nil && ( (Compound) exp ).cdr == Compound.nil )
			{
				f = f.addBinding( new Binding( SymbolNames.Package, (Flowable)( (Compound) exp ).car ) );
				return f;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable ExpandLoneBinding( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Builds the list PThis, Package and applies the looked-up function to it.
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerIsSystemImport ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.Package ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ), (Flowable) null, globals );
		}
	}
}
