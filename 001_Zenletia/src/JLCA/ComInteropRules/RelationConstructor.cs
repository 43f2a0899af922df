/*
 * Registers a rule-based type constructor for COM directive forms. DeclareType declares the
 * directive type and binds a functor to a new instance, and the constructor also binds that
 * instance under the directive symbol. When the body executes, InstallRules first creates the
 * header and footer comment segments and their accessors, and then the rule and alternative
 * closures are bound.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.ComInteropRules
{

    public class RelationConstructor : TypeConstructor
	{
		public static Flowable DeclareType(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(ComSymbols.VjComDirective);
			return (env.defineVariable(functor, new RelationConstructor(env, globals)));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// The comment segments must exist before the closures below run, because RuleClosure3
			// reads and replaces them by name. Forcing all solutions makes those definitions take
			// effect now.
			InstallRules(env, globals).forceAllSolutions();
			env.defineVariable(ComSymbols.ProcClassBody, new RuleClosure(0, env, globals));
			env.defineVariable(ComSymbols.ProcessComList, new RuleClosure(2, env, globals));
			env.defineVariable(ComSymbols.ProcessComList, new RuleClosure(3, env, globals));
			env.defineVariable(ComSymbols.ProcessComList, new AlternativeClosure(0, env, globals));
			env.defineVariable(ComSymbols.ProcessComList, new AlternativeClosure(1, env, globals));
			env.defineVariable(ComSymbols.PreProcess, new AlternativeClosure(2, env, globals));
			env.defineVariable(ComSymbols.Trans, new AlternativeClosure(3, env, globals));
		}
		/// <summary>
		/// Each segment starts as the Segment function applied to an empty list and is defined
		/// before the closures that use it. Closure ids 0 and 1 serve the header segment, and ids 2
		/// and 3 serve the footer segment.
		/// </summary>
		public Flowable InstallRules(Environment env, Globals globals)
		{
			(env.defineVariable(ComSymbols.HeaderComments, env.lookupVariable(ComSymbols.Segment).apply(Compound.nil, ((Flowable) null), globals))).forceAllSolutions();
			(env.defineVariable(ComSymbols.AddHeaderComments, new RuleClosure3(0, env, globals))).forceAllSolutions();
			(env.defineVariable(ComSymbols.GetHeaderComments, new RuleClosure3(1, env, globals))).forceAllSolutions();
			(env.defineVariable(ComSymbols.FooterComments, env.lookupVariable(ComSymbols.Segment).apply(Compound.nil, ((Flowable) null), globals))).forceAllSolutions();
			(env.defineVariable(ComSymbols.AddFooterComments, new RuleClosure3(2, env, globals))).forceAllSolutions();
			return (env.defineVariable(ComSymbols.GetFooterComments, new RuleClosure3(3, env, globals)));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = (PairFrame.nil);
			// Any form that is not exactly two elements long yields the empty stream, which means
			// no match. A match binds the first element to ComList and the second to Definition.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(ComSymbols.ComList, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(ComSymbols.Definition, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
				return (KStream.theEmptyStream);
		}
		public RelationConstructor(Environment e, Globals g):base(ComSymbols.ComListSymbol)
		{
			env = e;
			globals = g;
			type = ComSymbols.VjComDirective;
            e.defineVariable(ComSymbols.VjComDirective, this);
		}
	}
}
