/*
 * Implements a closure with two bodies over s-expression streams: closure id 0 takes exactly four
 * arguments, defines z151011 from them and asks a SymbolTableDotNet instance whether that name is
 * a virtual property or a virtual method, while closure id 1 takes one argument and classifies the
 * head of its value. The id-1 body runs a backtracking pattern matcher: MatchPatternHead and
 * MatchFunctorPattern both expect a form with functor m50798 whose arguments are a leading
 * segment, a (z151023 x) item and one final element, and GenericPromise enumerates the segment
 * lengths lazily. Continuations built with GenericInternalFunction and GenericPromise re-enter the
 * class through call, and branches built with ifinternalfunction re-enter through ifmethod, so the
 * integer labels passed to those constructors must match the case labels of the two switches.
 * Matched bindings travel as Frame objects, which are adjoined onto env before the bodies read
 * them back by symbol.
 */
namespace Zenletia.Evaluator.Rules
{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex.SymbolCatalog;
	using Builtins = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex.Builtins;
	using SymbolTableDotNet = Zenletia.JLCA.SymbolTableDotNet;
	/// <summary>
	/// One closure type serves both bodies; the closureid given to the constructor chooses which
	/// bind-and-evaluate pair apply runs, and ExpandQuadruple creates an id-1 instance of this same
	/// class.
	/// </summary>
	public  class TemplateClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Re-entry point for ifinternalfunction: each instance carries two labels that come back
		/// here, and the outcome of the test it was flatmapped onto decides which label runs.
		/// Labels form pairs (n, n-1), with n usually yielding a constant and n-1 running the next
		/// test, so the cases together make a cond-style chain.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			// Stays null if the label matches no case below, so any new label passed to
			// ifinternalfunction needs a case here.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{

				// Second branch of the test in ExpandQuadruple: compares the SymbolTableDotNet
				// answer for a virtual method with Builtins.m50758 through m50730.
				case ((System.Int32)(3973)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(CheckVirtualMethod((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Builtins.m50758   ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
					break;
				// Other branch of the same test, using the virtual-property check instead; only
				// one of 3973 and 3974 runs for each solution of the m51082 comparison.
				case ((System.Int32)(3974)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(CheckVirtualProperty((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Builtins.m50758   ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
					break;
				// Start of the chain opened by EvalForm's second match branch: z151043 holds the
				// last element of the matched form, and each link compares it through m50730 with
				// the zero-argument result of one m510NN function. A hit yields
				// Builtins.z1510(NN-1) (m51072 pairs with z151071, m51070 with z151069, and so on
				// down to m51056 with z151055), and a miss moves on to the next odd label.
				case ((System.Int32)(3971)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51072).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3970, 3969, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				// Result when z151043 matches m51074(); this label is the first of the pair
				// created in EvalForm.
				case ((System.Int32)(3972)):
					result= Builtins.z151073;
					break;
				// Tests against m51070(); a miss goes to 3967, a hit to 3968.
				case ((System.Int32)(3969)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51070).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3968, 3967, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				case ((System.Int32)(3970)):
					result= Builtins.z151071;
					break;
				// Tests against m51068(); the links below repeat the same shape, with the compared
				// function dropping by two each step.
				case ((System.Int32)(3967)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51068).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3966, 3965, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				case ((System.Int32)(3968)):
					result= Builtins.z151069;
					break;
				case ((System.Int32)(3965)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51066).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3964, 3963, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				case ((System.Int32)(3966)):
					result= Builtins.z151067;
					break;
				// Tests against m51064(); a miss continues to 3961.
				case ((System.Int32)(3963)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51064).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3962, 3961, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				case ((System.Int32)(3964)):
					result= Builtins.z151065;
					break;
				case ((System.Int32)(3961)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51062).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3960, 3959, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				case ((System.Int32)(3962)):
					result= Builtins.z151063;
					break;
				// Tests against m51060(); a miss continues to 3957.
				case ((System.Int32)(3959)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51060).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3958, 3957, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				case ((System.Int32)(3960)):
					result= Builtins.z151061;
					break;
				case ((System.Int32)(3957)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51058).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3956, 3955, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				case ((System.Int32)(3958)):
					result= Builtins.z151059;
					break;
				// Last real comparison, against m51056(); a miss leads to 3953, the fallback.
				case ((System.Int32)(3955)):
					result= env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51056).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3954, 3953, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				case ((System.Int32)(3956)):
					result= Builtins.z151057;
					break;
				// Fallback of the chain: the test is the constant Globals.TRUE rather than a
				// comparison, so the pair 3952/3951 stands for the chain's default case.
				case ((System.Int32)(3953)):
					result= ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3952, 3951, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					break;
				case ((System.Int32)(3954)):
					result= Builtins.z151055;
					break;
				// Branch paired with the constant TRUE test; returns Globals.FALSE.
				case ((System.Int32)(3951)):
					result= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				// Default result of the chain, the same Builtins.m50784 that EvalForm returns when
				// only MatchEmpty succeeds.
				case ((System.Int32)(3952)):
					result= Builtins.m50784;
					break;
			}
			return result;
		}
		/// <summary>
		/// Binds the arguments of an id-0 call positionally: with args (a b c d), z151013=a,
		/// m51014=b, m51078=c and m51082=d in a fresh frame built on PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadruple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length() must be exactly four; three or five arguments give the empty stream, which
			// apply treats as a failed bind.
			if ( System.Convert.ToBoolean(exp.Length() == 4) )
			{
				 // Each step binds the current car and then advances with cdr, so the order of the
				 // four bindings follows the argument order.
				 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151013, exp.car));
				exp=exp.cdr;
				 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51014, exp.car));
				exp=exp.cdr;
				 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51078, exp.car));
				exp=exp.cdr;
				 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51082, exp.car));
				exp=exp.cdr;
				// The frame itself is returned as the Flowable; apply takes its head and adjoins
				// it onto the closure's env.
				return cframe;
			}
			else {
				// Failure is signalled by returning the shared KStream.theEmptyStream object,
				// which callers detect by reference comparison.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of an id-0 call. It first defines z151011 as z150689 applied to the list
		/// (m51012(z150999(z151013)), Builtins.z150691, m51014, ...), where the tail is the result
		/// of z150883 applied to a new id-1 closure over this env and the value of m51078, spliced
		/// in with appendFunc. forceAllSolutions forces that definition before the return statement
		/// runs, which matters because both CheckVirtual methods read z151011.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQuadruple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z151011, env.lookupVariable(SymbolCatalog.z150689).apply(env.lookupVariable(SymbolCatalog.m51012).apply(env.lookupVariable(SymbolCatalog.z150999).apply(env.lookupVariable(SymbolCatalog.z151013).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Builtins.z150691).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.m51014).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.z150883).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new TemplateClosure(1,env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.m51078).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  ) ), null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals)) ).forceAllSolutions();
			// Compares m51082 with Builtins.z151083 through m50730 and branches via
			// ifinternalfunction(3974, 3973), so the result is a comparison of either
			// IsVirtualProperty or IsVirtualMethod with Builtins.m50758.
			return env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.m51082).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Builtins.z151083).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3974, 3973, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
		}
		/// <summary>
		/// Looks up z151079 through env (it is not among the quadruple's bindings), asks its native
		/// SymbolTableDotNet whether the string in z151011 names a virtual property, and wraps the
		/// answer back into a Flowable with ImportUtils.wrapObject.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckVirtualProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			// Only a NativeTypedExpression is accepted; any other value throws
			// UnknownErrorException, and a native instance of another type fails at the
			// SymbolTableDotNet cast with InvalidCastException.
			if ( System.Convert.ToBoolean(env.lookupVariable(SymbolCatalog.z151079)  is   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) )
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(((SymbolTableDotNet)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) env.lookupVariable(SymbolCatalog.z151079)).getNativeInstance()).IsVirtualProperty(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapString(env.lookupVariable(SymbolCatalog.z151011))), globals);
			else
				throw new  Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("calling a method to a invalid type");
		}
		/// <summary>
		/// Same as CheckVirtualProperty but calls IsVirtualMethod; the two differ only in that
		/// call, so a change to the lookup or the error must be made in both.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckVirtualMethod(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			// z151079 is looked up twice, once for the type test and once for the cast, so both
			// lookups must resolve to the same binding.
			if ( System.Convert.ToBoolean(env.lookupVariable(SymbolCatalog.z151079)  is   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) )
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(((SymbolTableDotNet)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) env.lookupVariable(SymbolCatalog.z151079)).getNativeInstance()).IsVirtualMethod(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapString(env.lookupVariable(SymbolCatalog.z151011))), globals);
			else
				throw new  Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("calling a method to a invalid type");
		}
		/// <summary>
		/// Binds the single argument of an id-1 call to m51018; EvalForm later reads it back from
		/// the adjoined frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Requires a list of exactly one element: an empty list fails the first test and two
			// or more elements fail the cdr test, both giving the empty stream.
			if ( System.Convert.ToBoolean((System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51018, exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for the id-1 body; it only forwards to EvalForm with the environment that
		/// already holds the m51018 binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			 return  EvalForm((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		/// <summary>
		/// Classifies the head of m51018's value by trying three patterns in a fixed order and
		/// returning the result of the first that matches; only the first solution of a successful
		/// match is used, so later segment splits offered by the interleaved promise are never read
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			 // getHead takes the first element of the bound value, so a value with several
			 // solutions contributes only its first.
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolCatalog.m51018).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable umatch;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Tried first because it is the stricter pattern: it needs the final element to be a
			// (z150907 y) form, whereas MatchFunctorPattern accepts any final element.
			if ( System.Convert.ToBoolean((System.Object) (umatch= MatchPatternHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals) ) != (System.Object)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				 // Adjoins the first matching frame so that the lookup of m50816 below sees the y
				 // captured by MatchVariableRest.
				 env=env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) umatch.getHead());
				// Result is z150689 applied to the list (Builtins.m51038, y).
				return env.lookupVariable(SymbolCatalog.z150689).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Builtins.m51038).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,  env.lookupVariable(SymbolCatalog.m50816).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else if ( System.Convert.ToBoolean((System.Object) (umatch= MatchFunctorPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals) ) != (System.Object)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				 // Here z151043 holds the raw last element, bound by MatchSingleTail, and m50632
				 // holds the x of the (z151023 x) item.
				 env=env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) umatch.getHead());
				// Starts the cond chain in ifmethod at the m51074 test; labels 3972/3971 tie this
				// call to those cases.
				return env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z151043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   env.lookupVariable(SymbolCatalog.m51074).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  , null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new  Zenletia.Kablok.Runtime.utils.ifinternalfunction(3972, 3971, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
			}
			else if ( System.Convert.ToBoolean((System.Object) (umatch= MatchEmpty((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals) ) != (System.Object)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				 // MatchEmpty returns the frame it is given, here PairFrame.nil, so the frame
				 // adjoined here adds no bindings.
				 env=env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) umatch.getHead());
				// Same default value as the ifmethod chain's final case 3952.
				return Builtins.m50784;
			}
			else {
				// Reached only when the MatchEmpty result is the empty-stream object itself.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Accepts any expression without inspecting it and returns the incoming frame unchanged,
		/// acting as the catch-all pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			return cframe;
		}
		/// <summary>
		/// Succeeds when wfeFunctorCheckExpression returns non-null for functor m50798; the code
		/// then casts that result to a Compound and matches its cdr, the argument list, as
		/// segment-plus-rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			// The checked expression replaces exp, so the cdr taken below is the cdr of the value
			// the helper returned.
			if ( System.Convert.ToBoolean((System.Object) (exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50798 )) != (System.Object)  null) )
				return MatchSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the segment scan with the segment's start and current end both at the head of the
		/// argument list, so the first attempt uses an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			 return  MatchSegmentList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		/// <summary>
		/// Enumerates splits of exp into a leading segment bound to z151035 and a rest matched by
		/// MatchListRest, shortest segment first. For arguments (a b (z151023 x) c) the empty and
		/// (a) segments fail because the car at the scan position is not a z151023 form, and (a b)
		/// succeeds with m50632=x and z151043=c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			 // The frame without the segment binding is saved so that the promise can restart from
			 // it with a fresh SegmentAtom.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame initframe=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable umatch;
			 // varlist spans from iseg up to, but not including, exp; the loop moves its end with
			 // setEnd instead of rebinding.
			 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom varlist=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			 // The same SegmentAtom object is bound once, so the frame seen by MatchListRest
			 // always reflects the current end of the scan.
			 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151035, varlist));
			// Both parts of the increment run in order: exp advances first, then the segment end
			// is set to the new exp, growing the segment by one element.
			for ( ; (System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp=exp.cdr,varlist.setEnd(exp) )
				if ( System.Convert.ToBoolean((System.Object) (umatch= MatchListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals) ) != (System.Object)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
				{
					// Returning here stops mutating varlist, so the solution keeps its segment;
					// the promise (label 3 in call) resumes at exp.cdr with initframe and builds a
					// new SegmentAtom for longer segments.
					return umatch.interleave(new  Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3,exp, iseg, initframe,env, globals));
				}
			// Reached with exp at nil after every split failed; MatchListRest returns the empty
			// stream for nil, so this is the failure result.
			return MatchListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		/// <summary>
		/// Matches the element at the scan position as a (z151023 x) form and then, through
		/// continuation label 2, requires the remaining tail to be exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
				return  MatchExpression(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).flatmap( new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2,exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation body for label 2: binds z151043 to the sole remaining element without
		/// checking its shape; any tail of zero or more than one element fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151043, exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a form whose functor check against z151023 succeeds and requires exactly one
		/// argument, which MatchSingleRest binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) (exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z151023 )) != (System.Object)  null) )
				return MatchSingleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds m50632 to the one argument of the z151023 form; a form with no arguments or with
		/// more than one fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50632, exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same functor test as MatchFunctorPattern (m50798), but the arguments go to the stricter
		/// sequence matcher whose last element must itself be a (z150907 y) form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) (exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50798 )) != (System.Object)  null) )
				return MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the segment scan with an empty segment at the head of the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			 return  MatchSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		/// <summary>
		/// Twin of MatchSegmentList, differing only in the rest matcher and in using promise label
		/// 1. For (p (z151023 x) (z150907 y)) the empty segment fails at p, and the segment (p)
		/// succeeds with m50632=x and m50816=y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			 // Kept so that resumed searches start without the z151035 binding of this attempt.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame initframe=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable umatch;
			 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom varlist=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151035, varlist));
			// Grows the segment one element per iteration; the segment end always equals the
			// current scan position.
			for ( ; (System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp=exp.cdr,varlist.setEnd(exp) )
				if ( System.Convert.ToBoolean((System.Object) (umatch= MatchSequenceRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals) ) != (System.Object)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
				{
					// Label 1 in call resumes at the next position with the saved iseg and
					// initframe, and interleave merges those later solutions with this one.
					return umatch.interleave(new  Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1,exp, iseg, initframe,env, globals));
				}
			// Called with exp at nil, where MatchSequenceRest returns the empty stream, so this
			// reports that no split matched.
			return MatchSequenceRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		/// <summary>
		/// Matches the scan element as a z151023 item, then through continuation label 0 requires
		/// the tail to be exactly one (z150907 y) form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
				return  MatchItem(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).flatmap( new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation body for label 0: the tail must hold exactly one element, which must pass
		/// MatchSingletonPattern; it fails otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingletonTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
				return  MatchSingletonPattern(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the element against functor z150907 and hands its argument list to
		/// MatchVariableRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingletonPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) (exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z150907 )) != (System.Object)  null) )
				return MatchVariableRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds m50816 to the single argument of the z150907 form, the value EvalForm's first
		/// branch passes on; any other argument count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50816, exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same check as MatchExpression (functor z151023 with one argument), used on the sequence
		/// side of the matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) (exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z151023 )) != (System.Object)  null) )
				return MatchVariableTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds m50632 to the one argument, as MatchSingleRest does, so both patterns expose x
		/// under the same symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			if ( System.Convert.ToBoolean((System.Object) exp != (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				 cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50632, exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes continuations by label. Labels 0 and 2 come from GenericInternalFunction, with
		/// state (tail, env, globals) and the frame produced by the preceding match as arg; labels
		/// 1 and 3 come from GenericPromise, with state (exp, iseg, initframe, env, globals) in
		/// constructor order.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				// Continues MatchSequenceRest: the tail in state[0] must be one (z150907 y) form,
				// matched against the frame from MatchItem.
				case ((System.Int32)(0)):
					result= MatchSingletonTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resumes MatchSegmentSequence one element past the split that last succeeded, so
				// that split is not produced again.
				case ((System.Int32)(1)):
					result= MatchSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Continues MatchListRest: the tail must be one element, bound to z151043 in the
				// frame from MatchExpression.
				case ((System.Int32)(2)):
					result= MatchSingleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resumes MatchSegmentList one element further, with the segment start and initial
				// frame saved when the promise was made.
				case ((System.Int32)(3)):
					result= MatchSegmentList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
			}
			// Null for a label with no case, so new continuation labels must be added to this
			// switch.
			return result;
		}
		/// <summary>
		/// Selects the body apply runs: 0 for the four-argument body, 1 for the single-argument
		/// body.
		/// </summary>
		private   int closureid=0;
		 /// <summary>
		 /// env goes to the base ClosureAtom; apply reads the inherited env member and adjoins its
		 /// argument frame onto it.
		 /// </summary>
		 public TemplateClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Binds args with the body chosen by closureid, evaluates in env extended by the bound
		/// frame, and falls back on exp when binding fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable   exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable umatch=null;
			 // Only ids 0 and 1 have a body; for any other id umatch and result both stay null.
			 switch(closureid){
				// Single-argument body: BindSingle then EvalClause; the result is set only when
				// the bind produced a frame.
				case 1:
				umatch= BindSingle( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
				if ( System.Convert.ToBoolean((System.Object) umatch  != (System.Object)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					result= EvalClause((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) umatch.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
				break;
				// Four-argument body: BindQuadruple then ExpandQuadruple.
				case 0:
				umatch= BindQuadruple( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
				if ( System.Convert.ToBoolean((System.Object) umatch  != (System.Object)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					result= ExpandQuadruple((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) umatch.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
				break;
			 }
			// Failed bind: if exp is the very object SymbolCatalog.m51086 the call yields no
			// solutions; a SymbolAtom exp is returned as the value; anything else throws
			// UnknownErrorException with exp's text, or "Out of the language" when exp is null, as
			// happens for the internal calls here that pass null.
			if ( System.Convert.ToBoolean((System.Object) umatch  == (System.Object)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
				if ( System.Convert.ToBoolean((System.Object) exp == (System.Object) SymbolCatalog.m51086) )
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					return exp;
				else
					throw new  Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(System.Convert.ToBoolean((System.Object) exp != (System.Object)  null) ? exp.ToString() : "Out of the language");
			// Holds the body's result when the bind succeeded.
			return result;
		}
	}
}
