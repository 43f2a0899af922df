namespace Zenletia.Evaluator
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;

	/// <summary>
	/// The driver clauses that work through the conflict lists filled during pre-processing, and
	/// the general clause of pre-process-object. Each conflict is an (epair child parent) record:
	/// in *properties-conflicts* the two "Class.Property" keys of *property-table*, in
	/// *method-modifiers-conflicts* the two "Class.method(params)" keys of
	/// *method-modifiers-table* (both pushed by the method-declaration rules).
	/// </summary>
	public class SegmentMatchClosure : ClosureAtom // closure
	{
		private int closureid = 0;
		public SegmentMatchClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

		/// <summary>
		/// Labels of the if pairs in MergeAccessModifiers: when the child's modifier id is the
		/// greater one the parent takes it (4391), otherwise the child takes the parent's (4392).
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 4391:
					result = env.lookupVariable(LanguageSymbols.PutHashSymbol).apply(env.lookupVariable(LanguageSymbols.ParentMethodSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.MethodModifiersTableSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.ChildAccessModifierSymbol).cross(Compound.consFunc, Compound.nil))), null, globals);
					break;
				case 4392:
					result = env.lookupVariable(LanguageSymbols.PutHashSymbol).apply(env.lookupVariable(LanguageSymbols.ChildMethodSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.MethodModifiersTableSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.ParentAccessModifierSymbol).cross(Compound.consFunc, Compound.nil))), null, globals);
					break;
			}
			return result;
		}

		/// <summary>
		/// One argument, a segment (or the list () that pre-process-files resets the lists to)
		/// whose first element is (epair first second); first and second are bound to the two given
		/// symbols and the remaining elements to Rest as a segment. An empty segment or any other
		/// first element fails.
		/// </summary>
		public Flowable MatchConflictSegment(Compound exp, SymbolAtom first, SymbolAtom second, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil && (exp.car is SegmentAtom || exp.car is Compound))
			{
				Compound seg = exp.car is SegmentAtom ? ((SegmentAtom) exp.car).segmentValue() : (Compound) exp.car;
				if (seg == Compound.nil)
					return KStream.theEmptyStream;
				Sexp pair = seg.car;
				if ((pair = WfeHelper.wfeFunctorCheckExpression(pair, (Sexp) LanguageSymbols.EpairSymbol)) == null || ((Compound) pair).cdr.Length() != 2)
					return KStream.theEmptyStream;
				Compound fields = ((Compound) pair).cdr;
				cframe = cframe.addBinding(new Binding(first, fields.car));
				cframe = cframe.addBinding(new Binding(second, fields.cdr.car));
				return cframe.addBinding(new Binding(LanguageSymbols.RestSymbol, new SegmentAtom(seg.cdr, Compound.nil)));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchEmptySegment(Compound exp, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && (exp.car == Compound.nil || exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty()))
				return PairFrame.nil;
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleObject(Compound exp, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return PairFrame.nil.addBinding(new Binding(LanguageSymbols.XSymbol, exp.car));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A property record of *property-table*: (epair mods type get? set?), the shape the
		/// method-declaration rules store; its four fields are bound to the given symbols.
		/// </summary>
		public Flowable MatchPropertyInfo(Sexp exp, Frame cframe, SymbolAtom mods, SymbolAtom type, SymbolAtom get, SymbolAtom set)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LanguageSymbols.EpairSymbol)) == null)
				return KStream.theEmptyStream;
			Compound fields = ((Compound) exp).cdr;
			if (fields.Length() != 4)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(mods, fields.car));
			fields = fields.cdr;
			cframe = cframe.addBinding(new Binding(type, fields.car));
			fields = fields.cdr;
			cframe = cframe.addBinding(new Binding(get, fields.car));
			fields = fields.cdr;
			return cframe.addBinding(new Binding(set, fields.car));
		}

		/// <summary>
		/// resolve-conflicts on (epair child-property parent-property) . rest. A child that
		/// overrides the parent's accessors has to keep the parent's property shape: when both
		/// keys hold property records, each keeps its modifiers and type and both get every
		/// accessor that either side has; when either side is no_prop, neither can be a property,
		/// so both become no_prop. A key not in the table (a parent outside the sources) is left
		/// as it is. Then the rest of the list.
		/// </summary>
		public Flowable ResolvePropertyConflict(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(LanguageSymbols.ChildInfoSymbol, env.lookupVariable(LanguageSymbols.GetHashSymbol).apply(env.lookupVariable(LanguageSymbols.ChildPropertySymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.PropertyTableSymbol).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(LanguageSymbols.ParentInfoSymbol, env.lookupVariable(LanguageSymbols.GetHashSymbol).apply(env.lookupVariable(LanguageSymbols.ParentPropertySymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.PropertyTableSymbol).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			Sexp childinfo = env.lookupVariable(LanguageSymbols.ChildInfoSymbol).getHead();
			Sexp parentinfo = env.lookupVariable(LanguageSymbols.ParentInfoSymbol).getHead();
			Flowable aux = MatchPropertyInfo(childinfo, PairFrame.nil, LanguageSymbols.ChildModsSymbol, LanguageSymbols.ChildTypeSymbol, LanguageSymbols.ChildGetSymbol, LanguageSymbols.ChildSetSymbol);
			if (aux != KStream.theEmptyStream)
				aux = MatchPropertyInfo(parentinfo, (Frame) aux.getHead(), LanguageSymbols.ParentModsSymbol, LanguageSymbols.ParentTypeSymbol, LanguageSymbols.ParentGetSymbol, LanguageSymbols.ParentSetSymbol);
			if (aux != KStream.theEmptyStream)
				MergePropertyInfo(env.adjoin((Frame) aux.getHead()), globals).forceAllSolutions();
			else if (childinfo.equalp((Sexp) LanguageSymbols.NoPropSymbol) || parentinfo.equalp((Sexp) LanguageSymbols.NoPropSymbol))
			{
				env.lookupVariable(LanguageSymbols.PutHashSymbol).apply(env.lookupVariable(LanguageSymbols.ChildPropertySymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.PropertyTableSymbol).cross(Compound.consFunc, ((Sexp) LanguageSymbols.NoPropSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
				env.lookupVariable(LanguageSymbols.PutHashSymbol).apply(env.lookupVariable(LanguageSymbols.ParentPropertySymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.PropertyTableSymbol).cross(Compound.consFunc, ((Sexp) LanguageSymbols.NoPropSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
			}
			return env.lookupVariable(LanguageSymbols.ResolveConflictsSymbol).apply(env.lookupVariable(LanguageSymbols.RestSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// The accessor flag that either side has: the child's when it is not FALSE, else the
		/// parent's.
		/// </summary>
		public Flowable EitherFlag(SymbolAtom childflag, SymbolAtom parentflag, Environment env)
		{
			Flowable flag = env.lookupVariable(childflag);
			if (flag.getHead() != Globals.FALSE)
				return flag;
			return env.lookupVariable(parentflag);
		}

		public Flowable MergePropertyInfo(Environment env, Globals globals)
		{
			env.lookupVariable(LanguageSymbols.PutHashSymbol).apply(env.lookupVariable(LanguageSymbols.ChildPropertySymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.PropertyTableSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.EpairSymbol).apply(env.lookupVariable(LanguageSymbols.ChildModsSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.ChildTypeSymbol).cross(Compound.consFunc, EitherFlag(LanguageSymbols.ChildGetSymbol, LanguageSymbols.ParentGetSymbol, env).cross(Compound.consFunc, EitherFlag(LanguageSymbols.ChildSetSymbol, LanguageSymbols.ParentSetSymbol, env).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(LanguageSymbols.PutHashSymbol).apply(env.lookupVariable(LanguageSymbols.ParentPropertySymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.PropertyTableSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.EpairSymbol).apply(env.lookupVariable(LanguageSymbols.ParentModsSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.ParentTypeSymbol).cross(Compound.consFunc, EitherFlag(LanguageSymbols.ChildGetSymbol, LanguageSymbols.ParentGetSymbol, env).cross(Compound.consFunc, EitherFlag(LanguageSymbols.ChildSetSymbol, LanguageSymbols.ParentSetSymbol, env).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}

		/// <summary>
		/// resolve-access-modifiers-conflicts on (epair child-method parent-method) . rest. An
		/// override keeps the access of the method it overrides, so the two keys of
		/// *method-modifiers-table* are made equal, to the greater of the two modifier ids; then
		/// the rest of the list. A chain child, parent, grandparent needs a second pass, which is
		/// why pre-process-files runs this twice.
		/// </summary>
		public Flowable MergeAccessModifiers(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(LanguageSymbols.ChildAccessModifierSymbol, env.lookupVariable(LanguageSymbols.GetHashSymbol).apply(env.lookupVariable(LanguageSymbols.ChildMethodSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.MethodModifiersTableSymbol).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(LanguageSymbols.ParentAccessModifierSymbol, env.lookupVariable(LanguageSymbols.GetHashSymbol).apply(env.lookupVariable(LanguageSymbols.ParentMethodSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.MethodModifiersTableSymbol).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			((Flowable) env.lookupVariable(LanguageSymbols.GreaterThanSymbol).apply(env.lookupVariable(LanguageSymbols.ChildAccessModifierSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.ParentAccessModifierSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4391, 4392, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(LanguageSymbols.ResolveAccessModifiersConflictsSymbol).apply(env.lookupVariable(LanguageSymbols.RestSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		public Flowable ReturnNil(Environment env, Globals globals) => Compound.nil;

		/// <summary>
		/// pre-process-object's last clause: an object that is not untyped, a comment or a
		/// segment/$block is an instance of a rule type, and is sent its pre-process message (a
		/// method that every rule type defines and that takes no arguments).
		/// </summary>
		public Flowable SendPreProcess(Environment env, Globals globals) => MUtils.theexecuting(new Compound((Sexp) LanguageSymbols.PreProcessSymbol, Compound.nil), env.lookupVariable(LanguageSymbols.XSymbol)).apply(Compound.nil, null, globals);

		/// <summary>
		/// 0: resolve-conflicts on a non-empty list, 1: resolve-access-modifiers-conflicts on an
		/// empty one, 2: on a non-empty one, 3: pre-process-object of a typed object. A failed
		/// match ends as in the other driver closures.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable val = null;
			Flowable src = null;
			switch (closureid)
			{
				case 0:
					src = MatchConflictSegment(args, LanguageSymbols.ChildPropertySymbol, LanguageSymbols.ParentPropertySymbol, env, globals);
					if (src != KStream.theEmptyStream)
						val = ResolvePropertyConflict(env.adjoin((Frame) src.getHead()), globals);
					break;
				case 1:
					src = MatchEmptySegment(args, env, globals);
					if (src != KStream.theEmptyStream)
						val = ReturnNil(env.adjoin((Frame) src.getHead()), globals);
					break;
				case 2:
					src = MatchConflictSegment(args, LanguageSymbols.ChildMethodSymbol, LanguageSymbols.ParentMethodSymbol, env, globals);
					if (src != KStream.theEmptyStream)
						val = MergeAccessModifiers(env.adjoin((Frame) src.getHead()), globals);
					break;
				case 3:
					src = BindSingleObject(args, env, globals);
					if (src != KStream.theEmptyStream)
						val = SendPreProcess(env.adjoin((Frame) src.getHead()), globals);
					break;
			}

			if (src == KStream.theEmptyStream)
				if (exp == LanguageSymbols.CallXOperatorSymbol)
					val = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					val = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return val;
		}
	}
}
