/*
 * Defines a type constructor for VjComDirective that accepts a single argument and binds it to
 * Parameters. Its body defines Trans as an AppendRuleClosure with id 0. DefineConstructorVariable
 * declares the type and binds a new instance under the given functor.
 */
using System;

namespace Zenletia.JLCA.ComInteropRules
{
	public class RelationTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// declareType runs before construction, and the new instance ends up bound twice: under
		/// functor here and under VjComDirective by the constructor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructorVariable(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.declareType(ComSymbols.VjComDirective);
			return env.defineVariable(functor, new RelationTypeConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Trans gets the outer append rule, which reads Parameters, the variable that match
			// binds.
			env.defineVariable(ComSymbols.Trans, new AppendRuleClosure(0, env, globals));
		}
		/// <summary>
		/// (x) yields a frame binding Parameters to x; any other length yields the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.Parameters, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The base receives ComParametersSymbol while type is set to VjComDirective.
		/// defineVariable in e runs last, after env, globals and type are assigned.
		/// </summary>
		public RelationTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
			base(ComSymbols.ComParametersSymbol)
		{
			this.env = e;
			this.globals = g;
			this.type = ComSymbols.VjComDirective;
			e.defineVariable(ComSymbols.VjComDirective, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this));
		}
	}
}
