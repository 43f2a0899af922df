/*
 * Registers a type constructor that recognises a declaration form and, when its body runs, fills
 * the environment with comment lists, saved-state variables and numbered closures. Install
 * declares the VjClassDecl type and binds the given functor to a new DefineTypeForm, whose
 * constructor also binds VjClassDecl to that same instance. match splits a compound into its first
 * element and the rest. The first element must pass the ModifiersList functor check, and
 * everything after its head is bound as Modifiers. The rest must hold exactly three items, bound
 * as Name, InterfaceExtends and ClassBody, and the two steps are chained through flatmap and the
 * call dispatcher. execbody needs Segment, MakeHash and EmbeddedCommentsMarker already bound in
 * the environment, and ExpandTemplate picks the starting EmbeddedComments shape by testing the
 * head of InterfaceDecl against markers in a fixed order.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
	using System;
	
	/// <summary>
	/// Derives from TypeConstructor and passes InterfaceDecl to the base constructor, while its own
	/// type field is set to VjClassDecl. Every method here takes env and globals as parameters
	/// instead of reading the fields the constructor stores.
	/// </summary>
	public class DefineTypeForm:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Static entry point. It returns the Flowable from binding functor, so the caller gets the
		/// result of that last definition and not the result of the type declaration.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The type is declared before the instance is built. The constructor then binds
			// VjClassDecl to the new instance, so after Install both VjClassDecl and functor name
			// the same DefineTypeForm.
			env.declareType(SymbolCatalog.VjClassDecl);
			return env.defineVariable(functor,new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.DefineTypeForm(env,globals));
		}
		
		/// <summary>
		/// Runs when the form's body executes: it defines the comment lists and their accessors,
		/// then the saved-state variables. Across this class each label value is used once per
		/// closure class: CollectClosure 0 to 3, QueryClosure2 0 to 3 and ConstantProcedure 0 to 2.
		/// Keep that pairing intact when adding or moving definitions.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Embedded comments are set up first. The helper looks up Segment and
			// EmbeddedCommentsMarker, so both must already be bound in env. The returned Flowable
			// is forced, so that definition is fully evaluated before the next group starts.
			this.DefineAppendProcedures(env,globals).forceAllSolutions();
			// Header and footer lists come second. Each list starts as Segment applied to
			// Compound.nil, and its accessors are built over this same env and globals.
			this.DefineListProcedures(env,globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.PropertyMethodsUsedInDelegateNew,env.lookupVariable(SymbolCatalog.MakeHash).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals))).forceAllSolutions();
			// Starting values of the saved-state variables: the two flags start as FALSE, the
			// class name starts as InteropConstants.EmptyString, the declaration lists start as
			// Segment applied to nil, and the remaining references start as Compound.nil.
			env.defineVariable(SymbolCatalog.OldInsideFunction,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			env.defineVariable(SymbolCatalog.OldInsideInterface,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			// The class-name slot starts as a string value, while the class reference, interface
			// and migrated name below start as Compound.nil.
			env.defineVariable(SymbolCatalog.OldClassName,InteropConstants.EmptyString);
			// Property and event declarations each get the result of a separate Segment call on
			// Compound.nil.
			env.defineVariable(SymbolCatalog.OldPropertyDeclarations,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));
			env.defineVariable(SymbolCatalog.OldEventDeclarations,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));
			// OldCurrentClassRef, OldInterface and OldMigratedClassName start as Compound.nil, the
			// same value used as the argument list in the Segment calls above.
			env.defineVariable(SymbolCatalog.OldCurrentClassRef,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(SymbolCatalog.OldInterface,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(SymbolCatalog.OldMigratedClassName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// SetEnvironment and RestoreEnvironment take QueryClosure2 labels 2 and 3. Labels 0
			// and 1 go to the footer accessors in DefineListProcedures.
			env.defineVariable(SymbolCatalog.SetEnvironment, new QueryClosure2(2, env, globals));
			env.defineVariable(SymbolCatalog.RestoreEnvironment, new QueryClosure2(3, env, globals));
			// AnonymousClasses starts as Segment applied to nil and is defined before
			// InsertAnonymousClass, which is the ConstantProcedure with label 0.
			env.defineVariable(SymbolCatalog.AnonymousClasses,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));
			env.defineVariable(SymbolCatalog.InsertAnonymousClass, new ConstantProcedure(0, env, globals));
			// PreProcess and Trans take ConstantProcedure labels 1 and 2, built over the same env
			// and globals as the rest of execbody.
			env.defineVariable(SymbolCatalog.PreProcess, new ConstantProcedure(1, env, globals));
			env.defineVariable(SymbolCatalog.Trans, new ConstantProcedure(2, env, globals));
		}
		
		/// <summary>
		/// Defines the header and footer comment lists and their four accessors, forcing every
		/// definition except the last. Header accessors are CollectClosure 2 and 3, and footer
		/// accessors are QueryClosure2 0 and 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  DefineListProcedures(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.HeaderComments,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.AddHeaderComments, new CollectClosure(2, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.GetHeaderComments, new CollectClosure(3, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.FooterComments,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.AddFooterComments, new QueryClosure2(0, env, globals))).forceAllSolutions();
			// Returned unforced; execbody calls forceAllSolutions on this result.
			return env.defineVariable(SymbolCatalog.GetFooterComments, new QueryClosure2(1, env, globals));
		}
		
		/// <summary>
		/// Builds the initial EmbeddedComments value. The list from ExpandTemplate is crossed with
		/// appendFunc and Compound.nil, and that result is passed as the argument to the procedure
		/// bound to EmbeddedCommentsMarker. SetEmbeddedComments and GetEmbeddedComments are
		/// CollectClosure 0 and 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  DefineAppendProcedures(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.EmbeddedComments,env.lookupVariable(SymbolCatalog.EmbeddedCommentsMarker).apply(this.ExpandTemplate(env,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.SetEmbeddedComments, new CollectClosure(0, env, globals))).forceAllSolutions();
			// The last definition's Flowable is handed back unforced so that execbody can force
			// it.
			return env.defineVariable(SymbolCatalog.GetEmbeddedComments, new CollectClosure(1, env, globals));
		}
		
		/// <summary>
		/// Tests one expression against fifteen matchers in a fixed order and returns the branch of
		/// the first one that does not yield the empty stream. Each branch returns Segment applied
		/// to a list whose items are each Segment applied to nil; only the length differs. Lengths
		/// by marker: While 2, Try 1, Catch 3, Finally 2, Synchronized 2, If 3, Do 3, For 2, Switch
		/// 2, Case 0, ClassDecl 1, InterfaceDecl 1, MethodDecl 1, Label 1, and anything else 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The tested expression is always the head of InterfaceDecl and not a caller argument,
			// so the chosen branch depends only on what that head is.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp n = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.InterfaceDecl).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable q = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Order matters here. When an expression would satisfy more than one matcher, the
			// earlier one wins, and MatchAnything, tried last, accepts whatever the fourteen named
			// matchers reject.
			if ((q=this.MatchClauseOne(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The winning matcher returns the frame it was given, here PairFrame.nil. The head
				// of that result is cast to Frame and adjoined to env before Segment is looked up
				// for the result.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// While branch, traced: the inner Segment(nil) result is consed onto Compound.nil
				// with consFunc, the next one is consed in front of that, giving a two-item list,
				// and the outer Segment call wraps the list.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else if ((q=this.MatchClauseTwo(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Try branch: a single Segment(nil) item is consed onto nil and then wrapped by
				// the outer Segment call.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else if ((q=this.MatchClauseThree(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Catch branch: three nested cross calls with consFunc build a three-item list
				// before the outer Segment call.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			}
			else if ((q=this.MatchClauseFour(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Finally branch: two items, the same shape as the While branch.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else if ((q=this.MatchClauseFive(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Synchronized-block branch: two items.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else if ((q=this.MatchClauseSix(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// If branch: three items, with the same nesting as the Catch branch.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			}
			else if ((q=this.MatchClauseSeven(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Do branch: three items.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			}
			else if ((q=this.MatchClauseEight(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// For branch: two items.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else if ((q=this.MatchClauseNine(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Switch branch: two items.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else if ((q=this.MatchClauseTen(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Case branch: no list is built. Segment is applied directly to nil, which gives
				// the same result as the MatchAnything fallback.
				return env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
			else if ((q=this.MatchClauseEleven(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Class-declaration branch: one item.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else if ((q=this.MatchClauseTwelve(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Interface-declaration branch: one item. It is reached when the head of
				// InterfaceDecl equals InterfaceDecl or wraps it in a typed expression, and no
				// earlier marker matched.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else if ((q=this.MatchClauseThirteen(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Method-declaration branch: one item.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else if ((q=this.MatchClauseFourteen(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Label-statement branch: one item.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else if ((q=this.MatchAnything(n,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q.getHead());
				// Fallback branch. MatchAnything returns its frame instead of the empty stream, so
				// any head not caught above gets Segment applied to nil.
				return env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression by returning the incoming frame unchanged, with no bindings
		/// added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Does no test on expr at all, which is what makes it the catch-all at the end of
			// ExpandTemplate.
			return cframe;
		}
		
		/// <summary>
		/// Succeeds when expr equals LabelStatement, or when expr is a typed expression whose inner
		/// expression equals it; otherwise it returns the empty stream. The nested ifs form an
		/// either-or test: the typed-expression check runs only after plain equality fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseFourteen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.LabelStatement))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.LabelStatement))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// On success the frame passed in comes back without new bindings, so callers only
			// compare the result against the empty stream.
			return cframe;
		}
		
		/// <summary>
		/// Same two-way test as MatchClauseFourteen, against MethodDecl.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseThirteen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.MethodDecl))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.MethodDecl))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against InterfaceDecl. ExpandTemplate feeds it the head of InterfaceDecl, so
		/// this clause succeeds there only when that head is InterfaceDecl itself or a typed
		/// expression wrapping it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseTwelve(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.InterfaceDecl))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.InterfaceDecl))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same equality-or-typed-expression test, against ClassDecl.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseEleven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.ClassDecl))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.ClassDecl))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against CaseMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseTen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.CaseMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.CaseMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against SwitchMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseNine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.SwitchMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.SwitchMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against ForMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseEight(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.ForMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.ForMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against DoMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.DoMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.DoMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against IfMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.IfMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.IfMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against SynchronizedBlockMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.SynchronizedBlockMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.SynchronizedBlockMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against FinallyMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.FinallyMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.FinallyMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against CatchMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.CatchMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.CatchMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against TryMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(SymbolCatalog.TryMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.TryMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// The first clause ExpandTemplate tries, against WhileMarker, using the same
		/// equality-or-typed-expression test as the others.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchClauseOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// If expr is not a typed expression, the || short-circuits before getExpression is
			// called.
			if (!expr.equalp(SymbolCatalog.WhileMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.WhileMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Pattern entry point. It returns the empty stream for Compound.nil. Otherwise it matches
		/// the first element with MatchFunctorHead from an empty frame and, for each frame that
		/// produces, runs call label 0 with the rest. Example: for (h a b c), where h passes the
		/// ModifiersList check, Modifiers comes from h, then Name is bound to a, InterfaceExtends
		/// to b and ClassBody to c.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each match starts from PairFrame.nil instead of a frame supplied by the caller.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame kframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The state array order, the cdr then env then globals, must match the casts of
			// state[0], state[1] and state[2] in call.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchFunctorHead(exp.car,kframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the remaining items in order to Name, InterfaceExtends and ClassBody. The length
		/// must be exactly 3; a rest of two or four items yields the empty stream, and the whole
		/// match fails. Example: the rest (Foo Bar Body) gives Name Foo, InterfaceExtends Bar and
		/// ClassBody Body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  AddThreeBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				// The result of each addBinding is assigned back to cframe and used for the next
				// binding, so the returned frame carries all three.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.InterfaceExtends,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassBody,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the first element against the ModifiersList functor with
		/// WfeHelper.wfeFunctorCheckExpression. A non-null result is cast to Compound, and its cdr,
		/// everything after its first element, is passed on as the modifier list. A null result
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ModifiersList)) != null)
				return this.MatchFunctorBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the modifier list as both the segment start and iseg to BindSegmentPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentPattern(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Modifiers to a SegmentAtom running from exp to Compound.nil, which is the whole
		/// modifier list. An empty list is bound the same way, so this step has no failing branch
		/// and returns a single frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Continuation dispatcher used by the flatmap in match. Label 0 treats arg as the frame
		/// from the head match and runs AddThreeBindings with the saved rest, env and globals. Any
		/// other label leaves the result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				case 0: 
					// The casts rely on the state array built in match, which holds Compound,
					// Environment and Globals in that order. arg must be a Frame, as produced by
					// MatchFunctorHead.
					result=(this.AddThreeBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
			}
			
			return result;
		}
		/// <summary>
		/// Binds VjClassDecl in e to this instance during construction, so building a
		/// DefineTypeForm changes the environment it is given.
		/// </summary>
		public DefineTypeForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(SymbolCatalog.InterfaceDecl)
		{
			env=e;
			globals=g;
			// type is set to VjClassDecl, while the base constructor received InterfaceDecl.
			type=SymbolCatalog.VjClassDecl;
			e.defineVariable(SymbolCatalog.VjClassDecl,this);
		}
	}
}
