/*
 * Registers and runs a type constructor that splits a compound expression into a name, a
 * dimensions element and a trailing segment, and returns the resulting bindings. The constructor
 * binds itself in the given environment, and the static helper additionally binds it under a
 * caller-supplied functor.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public class SegmentConstructor:TypeConstructor
	{
		/// <summary>
		/// Declares the type before constructing, so the instance ends up bound under both the
		/// declaration symbol and the functor.
		/// </summary>
		public static Flowable DefineSegmentConstructor( SymbolAtom functor, Environment env, Globals globals )
		{
			env.declareType(SymbolRegistry.VjVariableDeclSymbol);
			return env.defineVariable(functor, new SegmentConstructor(env, globals));
		}
		
		
		/// <summary>
		/// Supplies two assert special forms that differ only by index: 0 for pre-processing, 1 for
		/// the transform.
		/// </summary>
		public override void execbody( Environment env, Globals globals )
		{
			env.defineVariable(SymbolRegistry.PreProcessSymbol, new AssertSpecialForm(0,env,globals));
			env.defineVariable(SymbolRegistry.TransSymbol, new AssertSpecialForm(1,env,globals));
		}
		
		/// <summary>
		/// Needs at least two elements; otherwise it yields the empty stream, meaning no match.
		/// Example: (a b c d) binds name a, dimensions b and segment (c d).
		/// </summary>
		public override Flowable match( Compound exp, Environment env, Globals globals )
		{
			Frame iframe = PairFrame.nil;
			if( exp!=Compound.nil )
			{
				iframe=iframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			if( exp!=Compound.nil )
			{
				iframe=iframe.addBinding(new Binding(SymbolRegistry.DimensionsSymbol, exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			// The remaining tail, possibly nil, becomes the segment.
			return AddSegmentBinding(exp,exp,iframe,env,globals);
		}
		
		/// <summary>
		/// Wraps the whole tail in a segment atom under the optional-initializer symbol and returns
		/// the extended frame.
		/// </summary>
		public Flowable AddSegmentBinding( Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
			=>	cframe=cframe.addBinding(new Binding(SymbolRegistry.InitializerOptSymbol, new SegmentAtom(exp, Compound.nil)));
		

		public SegmentConstructor( Environment e, Globals g ):base(SymbolRegistry.FieldDeclSymbol)
		{
			env=e;
			globals=g;
			type=SymbolRegistry.VjVariableDeclSymbol;
			e.defineVariable(SymbolRegistry.VjVariableDeclSymbol, this);
		}
		
	}
}
