/*
 * Registers and describes the $this expression type. z118473 declares VjExpression and binds a new
 * AndLoader under the given functor, and the constructor also binds that same instance under
 * VjExpression. When the type's body runs, execbody first lays down the stored fields with their
 * getters and setters through DefineCoreBindings, then adds the computed CalcType, CalcHandle and
 * Trans methods next to them. match accepts the form only with no arguments, so a $this expression
 * carries no bindings taken from its source form.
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
	/// Type constructor of $this (no arguments). ArgumentBindingClosure 2 and 1 are its two
	/// setters and 3, the current class, its CalcType; ConditionalReducer 0 (the class's handle, or
	/// the constructor's in a method- or constructor-name context) is CalcHandle and 1 and 2 the
	/// Trans clauses.
	/// The fields and getters are laid out as RecordTypeConstructor lays out those of $parenthesis:
	/// SymbolIdentityClosure 0, 1 and 3 are GetExpType, GetHandle and GetCompleteName,
	/// SymbolLocationClosure 0, 2 and 4 are GetParent, GetPath and IsFromUser.
	/// </summary>
	public class AndLoader : TypeConstructor
	{
		public static Flowable z118473(SymbolAtom functor, Environment env, Globals globals)
		{
			// The type name is declared before the loader is built, since the constructor binds
			// VjExpression to the new instance.
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new AndLoader(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// The core bindings are forced first, so every field and getter is already in env when
			// the calculation and Trans closures are added beside them.
			DefineCoreBindings(env, globals).forceAllSolutions();
			env.defineVariable(SymbolNames.CalcType, new ArgumentBindingClosure(3, env, globals));
			env.defineVariable(SymbolNames.CalcHandle, new ConditionalReducer(0, env, globals));
			env.defineVariable(SymbolNames.Trans, new ConditionalReducer(1, env, globals));
			env.defineVariable(SymbolNames.Trans, new ConditionalReducer(2, env, globals));
		}

		public Flowable DefineCoreBindings(Environment env, Globals globals)
		{
			// Type, Handle, CompleteName, Parent, Path and FromUser all start as the empty list
			// until something sets them.
			env.defineVariable(SymbolNames.Type, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.Handle, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.CompleteName, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.Parent, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.Path, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.FromUser, Compound.nil).forceAllSolutions();
			// ContextClassification starts as the value ExpressionName has in the defining
			// environment, and ParametersList as whatever Segment returns for no arguments.
			env.defineVariable(SymbolNames.ContextClassification, env.lookupVariable(SymbolNames.ExpressionName)).forceAllSolutions();
			env.defineVariable(SymbolNames.ParametersList, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetExpType, new SymbolIdentityClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetHandle, new SymbolIdentityClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetCompleteName, new SymbolIdentityClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetParent, new SymbolLocationClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetPath, new SymbolLocationClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.IsFromUser, new SymbolLocationClosure(4, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.SetContextClassification, new ArgumentBindingClosure(2, env, globals)).forceAllSolutions();
			// The last definition is returned unforced; execbody forces it, so a caller using this
			// method on its own must force the result as well.
			return env.defineVariable(SymbolNames.SetParametersList, new ArgumentBindingClosure(1, env, globals));
		}

		/// <summary>
		/// Only the empty argument list matches, giving a frame with no bindings; any argument
		/// yields the empty stream, meaning no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return PairFrame.nil;
			return KStream.theEmptyStream;
		}

		public AndLoader(Environment e, Globals g) : base(SymbolNames.DollarThis)
		{
			env = e;
			globals = g;
			// The instance records VjExpression as its type and is also bound under that name in
			// e.
			type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
	}
}
