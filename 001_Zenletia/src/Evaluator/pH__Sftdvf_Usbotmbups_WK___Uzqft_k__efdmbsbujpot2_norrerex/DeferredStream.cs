using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
	/// <summary>
	/// Trans closure of the anonymous class rule (SegmentPattern2 binds NewName, MethodRef, the
	/// Params segment and Body). Id 0 takes one argument, like the module's other Trans closures.
	/// Written for the build from its callers and names: the new-calls module's $new and $new-dot
	/// rules (MatchClosure.ApplyRuleQuery ApplyRuleQuery, RelationalClosure) take its result apart as
	/// (epair params name), the parameters put before the call's own and the name of the class to
	/// create. The names the module's holder lists beside $anonymous-class-trans and reads nowhere
	/// else show the rest: the base type's handle (the-type-handle, st+get-type-handle-complete of
	/// its get-complete-name) and st+is-class choose class-extends or class-implements, as the
	/// class-declaration functions ask st+is-class of a parent; the class (source-class) is a
	/// $class-decl with no modifiers of its own, marked set-anonymous-class (the class rules' own
	/// message) and translated (new-result). Inside a method the class rules place it in the
	/// enclosing class themselves and answer an empty %temp-block; elsewhere new-result is the class,
	/// which goes into the interface being translated through insert-anonymous-class (whose
	/// anonymous-classes the interface's translation places beside it), or else into
	/// *current-class* through insert-class, as the class rules place an inner class. Where the
	/// class rules gave the class an enclosing instance (enclosinginstance-type, the type of the
	/// constructor parameter they add), the class is created with this as the first argument.
	/// A base created with arguments gets, as the names the holder lists and reads nowhere else show
	/// (handle->type, param, nparams, param-list, $constructor, $$param-list, $$throws, $super), a
	/// constructor in the class's body: ($method-decl ($$modifiers ($public)) ($constructor) name
	/// ($$param-list ($param type "param1") …) ($$throws) ($block ($call ($super) ($id "param1") …))),
	/// taking the types in Params (the callers pass the type handles of the parameters of the base's
	/// constructor that the creation calls, st+get-original-param-types) and handing them to it (the
	/// class rules add the enclosing instance before them, as they do to every constructor).
	/// Not written, as nothing here reaches them: the outer local variables (*outer-local-vars*).
	/// </summary>
	public class DeferredStream : ClosureAtom
	{
		int closureid = 0;

		public DeferredStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// 1/2: a class base is extended, 3/4: an interface base is implemented; 5/6: the class goes
		/// into the interface or into the current class; 7/8: no parameters, or this.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
					result = env.lookupVariable(SymbolCatalog.ExtendsSymbol).apply(env.lookupVariable(SymbolCatalog.MethodRef).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 2:
					result = env.lookupVariable(SymbolCatalog.ExtendsSymbol).apply(Compound.nil, null, globals);
					break;
				case 3:
					result = env.lookupVariable(SymbolCatalog.ImplementsList).apply(Compound.nil, null, globals);
					break;
				case 4:
					result = env.lookupVariable(SymbolCatalog.ImplementsList).apply(env.lookupVariable(SymbolCatalog.MethodRef).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 5:
					result = MUtils.theexecuting(new Compound(SymbolCatalog.InsertAnonymousClass, Compound.nil), env.lookupVariable(SymbolCatalog.CurrentInterface)).apply(env.lookupVariable(SymbolCatalog.NewResult).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 6:
					result = MUtils.theexecuting(new Compound(SymbolCatalog.InsertClass, Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClass)).apply(env.lookupVariable(SymbolCatalog.NewResult).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 7:
					result = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
					break;
				case 8:
					result = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.ThisMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
			}
			return result;
		}

		public Flowable MatchTransArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable RunTrans(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.TheTypeHandle, env.lookupVariable(SymbolCatalog.StGetTypeHandleComplete).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetCompleteName, Compound.nil), env.lookupVariable(SymbolCatalog.MethodRef)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ClassExtends, env.lookupVariable(SymbolCatalog.StIsClass).apply(env.lookupVariable(SymbolCatalog.TheTypeHandle).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1, 2, this, env, globals))).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ClassImplements, env.lookupVariable(SymbolCatalog.StIsClass).apply(env.lookupVariable(SymbolCatalog.TheTypeHandle).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3, 4, this, env, globals))).forceAllSolutions();
			AddConstructor(env, globals);
			// The class node is built, marked anonymous before its translation, and translated.
			env.defineVariable(SymbolCatalog.SourceClass, env.lookupVariable(SymbolCatalog.ClassDecl).apply(env.lookupVariable(SymbolCatalog.ModifiersList).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ClassExtends).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ClassImplements).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Body).cross(Compound.consFunc, Compound.nil))))), null, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound(SymbolCatalog.SetAnonymousClass, Compound.nil), env.lookupVariable(SymbolCatalog.SourceClass)).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			SetEnclosingInstance(env, globals);
			env.defineVariable(SymbolCatalog.NewResult, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.SourceClass).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.InsideInterface).flatmap(new ifinternalfunction(5, 6, this, env, globals)).forceAllSolutions();
			// A class the class rules gave an enclosing instance (a constructor parameter of the
			// enclosing class's type) is created with this as its first argument.
			env.defineVariable(SymbolCatalog.NewParams, env.lookupVariable(SymbolCatalog.IsNull).apply(MUtils.theexecuting(new Compound(SymbolCatalog.EnclosingInstanceType, Compound.nil), env.lookupVariable(SymbolCatalog.SourceClass)).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(7, 8, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.NewParams).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewName).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>The base is a member class of a class of the project (Outer.Inner): the class's
		/// enclosing instance is the base's, of that class (set-enclosinginstance-type, which the holder
		/// lists and reads nowhere else, the class rules' own message): the $new-dot rule creates it
		/// with the outer instance first (o.new Inner(){…}: new-calls RelationalClosure,
		/// BuildAppendRelation), and the class rules hand the enclosing instance on to the base's
		/// constructor. Any other class keeps the enclosing class as the class rules find it. Thin
		/// evidence: nothing shows the test; this is the plainest the callers allow.</summary>
		public void SetEnclosingInstance(Environment env, Globals globals)
		{
			string complete = ((StringAtom)MUtils.theexecuting(new Compound(SymbolCatalog.GetCompleteName, Compound.nil), env.lookupVariable(SymbolCatalog.MethodRef)).apply(Compound.nil, null, globals).getHead()).toUnquotedString();
			if (complete.LastIndexOf('.') < 0) return;
			StringAtom outer = new StringAtom(complete.Substring(0, complete.LastIndexOf('.')));
			Flowable handle = env.lookupVariable(SymbolCatalog.StGetTypeHandleComplete).apply(new Compound(outer, Compound.nil), null, globals);
			if (env.lookupVariable(SymbolCatalog.StIsClass).apply(new Compound(handle.getHead(), Compound.nil), null, globals).getHead() == Globals.FALSE) return;
			MUtils.theexecuting(new Compound(SymbolCatalog.SetEnclosingInstanceType, Compound.nil), env.lookupVariable(SymbolCatalog.SourceClass)).apply(new Compound(outer, Compound.nil), null, globals).forceAllSolutions();
		}

		/// <summary>Puts in Body, before its members, the constructor taking the parameter types Params.</summary>
		public void AddConstructor(Environment env, Globals globals)
		{
			Compound types = env.lookupVariable(SymbolCatalog.Params).getHead().segmentValue();
			if (types == Compound.nil) return;
			Compound paramList = Compound.nil, ids = Compound.nil;
			for (int nparams = 1; types != Compound.nil; types = types.cdr, nparams++)
			{
				StringAtom param = new StringAtom(SymbolCatalog.Param.ToString() + nparams);
				paramList = Compound.append(paramList, new Compound(Node(env, globals, SymbolCatalog.ParamMarker, env.lookupVariable(SymbolCatalog.HandleToType).apply(new Compound(types.car, Compound.nil), null, globals).getHead(), param), Compound.nil));
				ids = Compound.append(ids, new Compound(Node(env, globals, SymbolCatalog.IdSymbol, param), Compound.nil));
			}
			Sexp constructor = Node(env, globals, SymbolCatalog.MethodDecl, Node(env, globals, SymbolCatalog.ModifiersList, Node(env, globals, SymbolCatalog.PublicModifier)),
				Node(env, globals, SymbolCatalog.ConstructorSymbol), env.lookupVariable(SymbolCatalog.NewName).getHead(),
				env.lookupVariable(SymbolCatalog.DoubleParamList).apply(paramList, null, globals).getHead(), Node(env, globals, SymbolCatalog.ThrowsList),
				Node(env, globals, SymbolCatalog.BlockMarker, env.lookupVariable(SymbolCatalog.CallMarker).apply(new Compound(Node(env, globals, SymbolCatalog.SuperMarker), ids), null, globals).getHead()));
			env.setVariable(SymbolCatalog.Body, env.lookupVariable(SymbolCatalog.BlockMarker).apply(new Compound(constructor, WfeHelper.wfeFunctorCheckExpression(env.lookupVariable(SymbolCatalog.Body).getHead(), SymbolCatalog.BlockMarker).cdr), null, globals)).forceAllSolutions();
		}

		static Sexp Node(Environment env, Globals globals, SymbolAtom tag, params Sexp[] elements)
		{
			Compound args = Compound.nil;
			for (int i = elements.Length - 1; i >= 0; i--) args = new Compound(elements[i], args);
			return env.lookupVariable(tag).apply(args, null, globals).getHead();
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null; Flowable oargs = null;
			switch (closureid)
			{
				case 0:
					oargs = MatchTransArgs(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						result = RunTrans(env.adjoin(oargs.getHead() as Frame), globals);
					break;
			}
			if (oargs == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp?.ToString() ?? "Out of the language");
			return result;
		}
	}
}
