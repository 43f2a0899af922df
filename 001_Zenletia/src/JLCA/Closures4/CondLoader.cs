/*
 * Registers and describes the $super expression type, in the same layout as $this but with other
 * method closures. m18376 declares VjExpression and binds a new CondLoader under the functor, and
 * the constructor binds that instance under VjExpression as well. execbody forces the stored
 * fields, getters and SymbolOperationsClosure setters from DefineCoreBindings, then defines
 * CalcType from SymbolOperationsClosure and CalcHandle and both Trans clauses from
 * ConditionalClosure. match accepts only the argument-free form, so no source values are bound.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
	/// <summary>
	/// Type constructor of $super (no arguments). SymbolOperationsClosure 2 and 1 are its two
	/// setters and 3, the parent of the current class, its CalcType; ConditionalClosure 0 (the
	/// parent's type or constructor handle) is CalcHandle and 1 and 2 the Vb7 and Csharp Trans.
	/// The fields and getters are laid out as RecordTypeConstructor lays out those of $parenthesis:
	/// SymbolIdentityClosure 0, 1 and 3 are GetExpType, GetHandle and GetCompleteName,
	/// SymbolLocationClosure 0, 2 and 4 are GetParent, GetPath and IsFromUser.
	/// </summary>
	public class CondLoader : TypeConstructor
	{
		public static Flowable m18376(SymbolAtom functor, Environment env, Globals globals)
		{
			// Declaring the type comes first because the constructor below binds VjExpression to
			// the new loader.
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new CondLoader(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// Fields and getters are forced into env before the computed methods, so those methods
			// are defined next to an already complete set of stored values.
			DefineCoreBindings(env, globals).forceAllSolutions();
			env.defineVariable(SymbolNames.CalcType, new SymbolOperationsClosure(3, env, globals));
			env.defineVariable(SymbolNames.CalcHandle, new ConditionalClosure(0, env, globals));
			env.defineVariable(SymbolNames.Trans, new ConditionalClosure(1, env, globals));
			env.defineVariable(SymbolNames.Trans, new ConditionalClosure(2, env, globals));
		}

		public Flowable DefineCoreBindings(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.Type, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.Handle, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.CompleteName, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.Parent, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.Path, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.FromUser, Compound.nil).forceAllSolutions();
			// ContextClassification starts as the current value of ExpressionName, and
			// ParametersList as the answer Segment gives for an empty argument list.
			env.defineVariable(SymbolNames.ContextClassification, env.lookupVariable(SymbolNames.ExpressionName)).forceAllSolutions();
			env.defineVariable(SymbolNames.ParametersList, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetExpType, new SymbolIdentityClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetHandle, new SymbolIdentityClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetCompleteName, new SymbolIdentityClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetParent, new SymbolLocationClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetPath, new SymbolLocationClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.IsFromUser, new SymbolLocationClosure(4, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.SetContextClassification, new SymbolOperationsClosure(2, env, globals)).forceAllSolutions();
			// Returned without forcing; execbody forces it, and any other caller of this method
			// must force the result itself.
			return env.defineVariable(SymbolNames.SetParametersList, new SymbolOperationsClosure(1, env, globals));
		}

		/// <summary>
		/// The empty argument list gives a frame with no bindings; any argument gives the empty
		/// stream, which means the form does not match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return PairFrame.nil;
			return KStream.theEmptyStream;
		}

		public CondLoader(Environment e, Globals g) : base(SymbolNames.DollarSuper)
		{
			env = e;
			globals = g;
			// The loader keeps VjExpression as its type and is bound under that name in e too.
			type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
	}
}
