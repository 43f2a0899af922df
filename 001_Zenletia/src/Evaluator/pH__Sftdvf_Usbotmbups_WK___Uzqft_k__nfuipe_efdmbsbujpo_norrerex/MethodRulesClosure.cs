using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;

	/// <summary>
	/// Functions the method rules call and no file of the first commit defines; the module's holder
	/// names them and its loader binds them. Written from their callers in the plainest way those
	/// allow:
	/// 0 get-parent-method-handle&amp;modifier (0 parent-class-handle name params): the caller keeps
	/// the answer as super-parent-method-handle, tests it against 0 ("no parent method"), and only
	/// then asks st+get-complete-name and st+get-type-modifiers of it; so it answers the handle of
	/// the parent class's method of that name and parameters (st+get-method-handle's three-argument
	/// form), or 0 when there is no parent class. Its first argument (0 at the one call) is not
	/// read: nothing shows what it carries.
	/// catch-set-get-is-methods, which the standard method translation calls (RuleClosure 1026),
	/// is closure 0 of the Gvodujpot2 module, which its loader binds (its SymbolCatalog says how
	/// it was found); a true answer makes the method's own translation an empty temp block (1032).
	/// 3 catch-add-remove-methods (new-name params new-mods body override-mod header footer), its
	/// event counterpart (RuleClosure 1014, for methods without the delegate modifier): a method
	/// caught as an event's add or remove method gives an empty temp block (1020). It answers #f:
	/// its rule is that module's closure 1, whose path is not spelled yet.
	/// filter-property-modifiers and is-property-candidate?, which the method pre-process also calls,
	/// are the rules of the StreamClosures module (RuntimeInitializer).
	/// Thin evidence: 0 and 3 stand in for the Gvodujpot2 module's closures 4 and 1 (bound by its
	/// loader under names its holder does not spell yet).
	/// </summary>
	public class MethodRulesClosure : ClosureAtom
	{
		private int closureid = 0;

		public MethodRulesClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Labels of the (equal? parent-class-handle 0) test: 0 when there is no parent class (1),
		/// the parent's method handle otherwise (0).
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
					result = SharedAtoms.Zero;
					break;
				case 0:
					result = env.lookupVariable(TranslationSymbols.GetMethodHandle).apply(env.lookupVariable(TranslationSymbols.ParentClassHandle).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil))), null, globals);
					break;
			}
			return result;
		}

		/// <summary>
		/// 0 binds the parent class handle, name and params (four arguments, the first not
		/// bound); 3 takes any arguments. A failed match ends as in the module's other closures.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = KStream.theEmptyStream;
			switch (closureid)
			{
				case 0:
					if (args.Length() == 4)
					{
						frames = PairFrame.nil.addBinding(new Binding(TranslationSymbols.ParentClassHandle, (Flowable)args.cdr.car)).addBinding(new Binding(TranslationSymbols.NameSymbol, (Flowable)args.cdr.cdr.car)).addBinding(new Binding(TranslationSymbols.Params, (Flowable)args.cdr.cdr.cdr.car));
						result = FindParentMethod(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				case 3:
					frames = PairFrame.nil;
					result = Globals.FALSE;
					break;
			}
			if (frames == KStream.theEmptyStream)
			{
				if (exp == TranslationSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
			}
			return result;
		}

		public Flowable FindParentMethod(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.ParentClassHandle).cross(Compound.consFunc, ((Sexp)SharedAtoms.Zero).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1, 0, this, env, globals));
		}
	}
}
