/*
 * Runs one of four fixed argument patterns, chosen by an id, against the call's arguments, and on
 * a match applies a function looked up by name in the captured environment. A Bind method checks
 * the list's shape and returns either a Frame of named bindings or the empty stream. On a match
 * the frame is adjoined to the environment, and the paired Expand method reads the bindings back
 * and applies the function to a list headed by PThis. A mismatch falls through to a shared
 * fallback.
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
	public class ListBindingClosure : ClosureAtom
	{
		/// <summary>
		/// Set once by the constructor and read only by apply: 3 is the single-item pattern, 2 and
		/// 1 the two pair patterns, and 0 the triple pattern.
		/// </summary>
		private Int32 closureid = 0;
		
		public ListBindingClosure( System.Int32  cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env )
		{
			this.closureid = cid;
		}
		
		public override Flowable apply( Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Flowable ret = null;
			Flowable output = null;
			
			// Each Expand runs only when its Bind matched, and it reads values from the extended
			// environment rather than from args.
			switch( closureid )
			{
				case 3:
					output = BindSingleItem( args, env, globals );
					if ( output != KStream.theEmptyStream ) ret = ExpandSingleItem( env.adjoin( (Frame) output.getHead() ), globals );
					break;
				case 2:
					output = BindPairItems( args, env, globals );
					if ( output != KStream.theEmptyStream ) ret = ExpandPairItems( env.adjoin( (Frame) output.getHead() ), globals );
					break;
				case 1:
					output = BindPairAlt( args, env, globals );
					if ( output != KStream.theEmptyStream ) ret = ExpandPairAlt( env.adjoin( (Frame) output.getHead() ), globals );
					break;
				case 0:
					output = BindTripleItems( args, env, globals );
					if ( output != KStream.theEmptyStream ) ret = ExpandTripleItems( env.adjoin( (Frame) output.getHead() ), globals );
					break;
			}

			// Fallback after a failed match. CallXOperator is tested first, by reference, so it
			// yields the empty stream even if it would also pass the SymbolAtom test. Any other
			// symbol is returned unchanged, and anything else, including null, raises
			// UnknownErrorException.
			if ( output == KStream.theEmptyStream )
				if ( exp == SymbolNames.CallXOperator )
					ret = KStream.theEmptyStream;
				else if ( exp is SymbolAtom )
					ret = exp;
				else throw new UnknownErrorException( exp == null ? "Out of the language" : exp.ToString() );
			return ret;
		}
		
		//----------------------------Closures-------------------------------//
		
		public Flowable BindSingleItem( Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame f = PairFrame.nil;
			// Accepts exactly one element: a non-nil list whose tail is nil. For (x), Package is
			// bound to x; for () or (x y), the empty stream is returned.
			if ( exp != Compound.nil && ( (Compound) exp ).cdr == Compound.nil )
			{
				f = f.addBinding( new Binding( SymbolNames.Package, (Flowable)( (Compound) exp ).car ) );
				return f;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable ExpandSingleItem( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Nested cross calls with Compound.consFunc, ending at Compound.nil, build the
			// argument list PThis, Package. Null is passed as exp, so a callee that falls back the
			// way apply does would throw rather than return a symbol.
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerIsUserPackage ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.Package ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ), (Flowable) null, globals );
		}
		
		public Flowable BindPairItems( Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame f = PairFrame.nil;
			// For (a b), HandleOne is bound to a and HandleTwo to b. Any other Length() gives the
			// empty stream.
			if ( exp.Length() == 2 )
			{
				f = f.addBinding( new Binding( SymbolNames.HandleOne, (Flowable)( (Compound) exp ).car ) );
				exp = ( (Compound) exp ).cdr;
				f = f.addBinding( new Binding( SymbolNames.HandleTwo, (Flowable)( (Compound) exp ).car ) );
				exp = ( (Compound) exp ).cdr;
				return f;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable ExpandPairItems( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// The list is PThis, HandleOne, HandleTwo. BindPairAlt binds exactly the same shape,
			// so cases 2 and 1 differ only in the function their Expand applies.
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerDoesInherit ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.HandleOne ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.HandleTwo ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ) ), (Flowable) null, globals );
		}
		
		public Flowable BindPairAlt( Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame f = PairFrame.nil;
			if ( exp.Length() == 2 )
			{
				f = f.addBinding( new Binding( SymbolNames.HandleOne, (Flowable)( (Compound) exp ).car ) );
				exp = ( (Compound) exp ).cdr;
				f = f.addBinding( new Binding( SymbolNames.HandleTwo, (Flowable)( (Compound) exp ).car ) );
				exp = ( (Compound) exp ).cdr;
				return f;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable ExpandPairAlt( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerDoesImplement ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.HandleOne ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.HandleTwo ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ) ), (Flowable) null, globals );
		}
		
		public Flowable BindTripleItems( Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame f = PairFrame.nil;
			// For (a b c), ClassName, SecondName and TypeName are bound in list order.
			if ( exp.Length() == 3 )
			{
				f = f.addBinding( new Binding( SymbolNames.ClassName, (Flowable)( (Compound) exp ).car ) );
				exp = ( (Compound) exp ).cdr;
				f = f.addBinding( new Binding( SymbolNames.SecondName, (Flowable)( (Compound) exp ).car ) );
				exp = ( (Compound) exp ).cdr;
				f = f.addBinding( new Binding( SymbolNames.TypeName, (Flowable)( (Compound) exp ).car ) );
				exp = ( (Compound) exp ).cdr;
				return f;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable ExpandTripleItems( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Passes PThis and then the three bound values, in binding order.
			return ( env.lookupVariable( SymbolNames.CSymbolTableManagerInitAnonymousClass ) ).apply( ( env.lookupVariable( SymbolNames.PThis ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.ClassName ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.SecondName ) ).cross( (InternalFunction) Compound.consFunc, ( env.lookupVariable( SymbolNames.TypeName ) ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ) ) ), (Flowable) null, globals );
		}
	}
}
