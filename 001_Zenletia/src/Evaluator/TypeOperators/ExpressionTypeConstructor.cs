/*
 * Registers the expression type constructor under a caller-given functor and under vj-expression,
 * and lets it fill an environment with type-related bindings. execbody binds type to nil, then
 * binds get-exp-type, calc-type and trans to ConditionClosure instances. match turns a two-element
 * compound into a frame of left-side and right-side.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;			
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.TypeOperators
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex;
	public class ExpressionTypeConstructor : TypeConstructor
	{
		public static Flowable Declare( SymbolAtom functor , Environment env , Globals globals )
		{
			env.declareType( Symbols.TypeNameSymbol );
			return env.defineVariable( functor , new ExpressionTypeConstructor( env , globals ) );
		}
		
		/// <summary>
		/// Passes $+ to TypeConstructor and fills the inherited env, globals and type fields before
		/// binding itself, so they are already set when the object becomes visible under
		/// vj-expression.
		/// </summary>
		public ExpressionTypeConstructor( Environment e , Globals g ) : base( Symbols.TargetPlusSymbol )
		{
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable( Symbols.TypeNameSymbol , this ) ;
		}
		
		/// <summary>
		/// The env and globals parameters shadow the inherited fields, so the closures are built
		/// with the environment passed in here, which need not be the one given to the constructor.
		/// </summary>
		public override void execbody( Environment env , Globals globals )
		{
			DefineTypeAccessors( env , globals ).forceAllSolutions();
			env.defineVariable( Symbols.ApplySymbol , new ConditionClosure( 1 , env , globals ) );
			env.defineVariable( Symbols.ClosureSymbol , new ConditionClosure( 2 , env , globals ) );
			env.defineVariable( Symbols.ClosureSymbol , new ConditionClosure( 3 , env , globals ) );
		}
		
		/// <summary>
		/// The type binding is forced before get-exp-type is defined. The caller forces the
		/// returned binding.
		/// </summary>
		public Flowable DefineTypeAccessors( Environment env , Globals globals )
		{
			( (Sexp)env.defineVariable( Symbols.ListSymbol , Compound.nil ) ).forceAllSolutions();
			return env.defineVariable( Symbols.CoreSymbol , new ConditionClosure( 0 , env , globals ) );
		}
		
		public override Flowable match( Compound exp , Environment env , Globals globals )
		{
			Frame aFrame = PairFrame.nil;
			// (p q) binds left-side to p and right-side to q. (p) or (p q r) yields the empty
			// stream.
			if ( exp.Length() == 2 )
			{
				aFrame = aFrame.addBinding( new Binding( Symbols.FirstSymbol , exp.car ) );
				exp = exp.cdr;
				aFrame = aFrame.addBinding( new Binding( Symbols.TailSymbol , exp.car ) );
				exp = exp.cdr;
				return aFrame;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
