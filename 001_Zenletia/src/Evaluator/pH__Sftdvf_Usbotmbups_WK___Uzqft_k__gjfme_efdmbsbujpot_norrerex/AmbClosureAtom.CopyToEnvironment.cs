/*
 * Wraps an expression in a SegmentAtom and binds it in a frame under a staging symbol, then copies
 * that staged value to a second symbol in an environment. The argument and rest paths mirror each
 * other, each with its own symbol pair. Each copy step looks up the staged symbol, so it needs an
 * environment that already holds that frame's binding.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public partial class AmbClosureAtom: ClosureAtom
	{
		public  Flowable ExtendFrameWithArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.NewFieldDeclsSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public  Flowable CopyArgsToEnvironment(Environment env, Globals globals)
		{
			return env.setVariable(SymbolRegistry.FieldDeclsSymbol, env.lookupVariable(SymbolRegistry.NewFieldDeclsSymbol));
		}
		/// <summary>
		/// Starts from an empty frame and returns the frame that holds the rest binding, not an
		/// evaluated result.
		/// </summary>
		public  Flowable Apply(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExtendFrameWithRest(exp, exp, cframe, env, globals);
		}
		public  Flowable ExtendFrameWithRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.NewModifsSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public  Flowable CopyRestToEnvironment(Environment env, Globals globals)
		{
			// Mirrors CopyArgsToEnvironment, using the modifiers symbol pair.
			return env.setVariable(SymbolRegistry.ModifiersSymbol, env.lookupVariable(SymbolRegistry.NewModifsSymbol));
		}
	}
}
