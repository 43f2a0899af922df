/*
 * Defines a type constructor that binds itself to VjExpression, accepts argument lists of exactly
 * one element, and computes its result through numbered branches. Install declares the
 * VjExpression type and binds the functor to a new instance; the constructor also binds
 * VjExpression to that same instance. execbody first defines Type as nil and defines GetExpType,
 * then reassigns Type by testing TargetLanguage against Vb7 and branching into ifmethod, and
 * finally defines two Trans goals. ifmethod turns each label into a call of one Dollar goal, or
 * into a further comparison that picks between two more labels.
 */
namespace Zenletia.JLCA.Closures4
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public class PairRelationConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Declares the type before the instance is created, so the type is already known when the
		/// constructor binds VjExpression. The stream returned comes from binding the functor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.declareType(Zenletia.JLCA.Closures4.SymbolNames.VjExpression);
			return env.defineVariable(functor, new Zenletia.JLCA.Closures4.PairRelationConstructor(env, globals));
		}
		
		/// <summary>
		/// The steps run in a fixed order: Type must exist before it is reassigned, and the Trans
		/// goals are added last.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions evaluates the lazy defineVariable streams now, so Type and
			// GetExpType are already bound when the next line looks variables up.
			this.InitializeStreams(env, globals).forceAllSolutions();
			// Builds the list (TargetLanguage Vb7) and applies IsEqual to it. flatmap passes each
			// result to ifinternalfunction with labels 1956 and 1955, which follows the same
			// two-label pattern described in the 1956 case. Whatever that branch yields becomes
			// the new Type.
			env.setVariable(Zenletia.JLCA.Closures4.SymbolNames.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.IsEqual).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.TargetLanguage).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Closures4.SymbolNames.Vb7.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new ifinternalfunction(1956, 1955, this, env, globals)))).forceAllSolutions();
			// Trans is defined twice, with labels 1 and 2 given to LabelledGoal.
			env.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.Trans, new Zenletia.JLCA.Closures4.LabelledGoal(1, env, globals));
			env.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.Trans, new Zenletia.JLCA.Closures4.LabelledGoal(2, env, globals));
		}
		
		/// <summary>
		/// Returns the GetExpType binding stream unforced and leaves forcing to the caller, as
		/// execbody does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeStreams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.Type, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			return env.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.GetExpType, new Zenletia.JLCA.Closures4.LabelledGoal(0, env, globals));
		}
		
		/// <summary>
		/// Binds Value only for a one-element list. For example, (x) yields a frame with Value
		/// bound to x, while an empty list or (x y) yields the empty stream, meaning no match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nil test comes first, so exp.cdr is never read on the empty list.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Closures4.SymbolNames.Value, exp.car));
				return f;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Dispatches the branch labels that ifinternalfunction uses; each case applies a goal with
		/// an empty argument list or starts another comparison.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
			switch (label)
			{
				
				// Reached when the IsEqual test in execbody does not succeed.
				case 1955: 
					t = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.DollarChar).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
					break;
				
				case 1956: 
					// Converts Value to a number and compares it with m18196 (377, the octal digits of the largest byte); when the
					// comparison succeeds, branch 1954 gives DollarByte, otherwise 1953 gives
					// DollarInteger.
					t = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.LessOrEqual).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.StringToNumber).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Value).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Closures4.Markers.m18196.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new ifinternalfunction(1954, 1953, this, env, globals)));
					break;
				
				// Reached when the LessOrEqual comparison in the 1956 case fails.
				case 1953: 
					t = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.DollarInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
					break;
				
				case 1954: 
					t = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.DollarByte).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
					break;
				}
			
			// Any label other than the four cases returns null.
			return t;
		}
		
		/// <summary>
		/// The base receives DollarCharOct, while type is set to VjExpression below.
		/// </summary>
		public PairRelationConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(Zenletia.JLCA.Closures4.SymbolNames.DollarCharOct)
		{
			this.env = e;
			this.globals = g;
			this.type = Zenletia.JLCA.Closures4.SymbolNames.VjExpression;
			// The constructor binds VjExpression itself, so an instance made without Install still
			// gets this binding.
			e.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.VjExpression, this);
		}
	}
}
