/*
 * Turns one parameter description, bound as the closure's single argument, into an output term
 * built from COM-parameter forms, choosing the form from fields such as Type, Size, ElementType,
 * Iid and CustomMarshalName looked up in the environment. apply binds the argument, then
 * EvaluateWithBindings defines SInOut through ResolveClauses and runs a tree of equality tests
 * whose results flow through flatmap into continuation steps. ifinternalfunction steps carry two
 * ifmethod labels, and GenericInternalFunction steps carry a label from 0 to 7 with an {env,
 * globals} array, the shape call unpacks. All steps share the same adjoined env, so a variable
 * defined in one step, such as SInOut or DescMarshal, is visible to every later step.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.ComInteropRules
{
	/// <summary>
	/// Closure whose body is chosen by closureid; only id 0 has one. It also serves as the target
	/// of its own continuations: ifmethod answers the numbered branches and call answers the
	/// numbered stream steps.
	/// </summary>
	public class ConditionClosure2 : ClosureAtom
	{

		/// <summary>
		/// Selects the body run by apply; set once, in the constructor.
		/// </summary>
		private int closureid = 0;


		/// <summary>
		/// The globals argument is not kept; every entry point receives globals from its caller and
		/// passes it down.
		/// </summary>
		public ConditionClosure2 ( int cid, Environment env, Globals globals ) : base (env) 
		{ 
			closureid = cid; 
		}
		/// <summary>
		/// Returns the built term as a stream, or a fallback value when the argument list does not
		/// hold exactly one element.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retvalue = null;
			Flowable bindings = null;

			switch (closureid)
			{
				case 0:
					// A frame binding TlAtom to the sole argument, or the empty stream for zero or
					// several arguments.
					bindings = BindSingleArgument(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						// The frame is adjoined to the closure's own environment, so TlAtom and
						// the definitions made later in EvaluateWithBindings are seen by every
						// continuation that receives this env.
						retvalue =
						EvaluateWithBindings(
						env.adjoin
						(
						(Frame) bindings.getHead()
						)
						,globals);
					}
					break;
				default: break;
			}

			// A closureid other than 0 leaves bindings null, so this fallback is skipped as well
			// and apply returns null.
			if (bindings == KStream.theEmptyStream)
			{
				// Arity fallback: the CallXOperator symbol yields the empty stream, any other
				// symbol is returned unchanged, and anything else, a null exp included, raises
				// UnknownErrorException.
				if (exp == ComSymbols.CallXOperator) retvalue = KStream.theEmptyStream;
				else if (exp is SymbolAtom) retvalue = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}

			return retvalue;
		}//apply

		/// <summary>
		/// Entry point for GenericInternalFunction steps. The state array is the {env, globals}
		/// pair given when the step was built, so state[0] must be an Environment and state[1] a
		/// Globals. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retvalue = null;

			// Labels form three short chains. 7, 6, 5 test the custom names for a return value, 4,
			// 3, 2 the same names for an ordinary parameter, and 1, 0 the dispatch and object
			// names.
			switch (label)
			{
				case 0:
					retvalue = NormalizeAndTail(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 1:
					retvalue = ReduceNot(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 2:
					retvalue = NormalizeBooleanTail(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 3:
					retvalue = ReduceAndTail(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 4:
					retvalue = ReduceOrClause(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 5:
					retvalue = NormalizeFalseTail(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 6:
					retvalue = ReduceAndClause(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 7:
					retvalue = ReduceCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				default: break;
			}

			return retvalue;
		}

		/// <summary>
		/// Branch bodies for ifinternalfunction steps. Going by the constant cases, the first label
		/// of each pair is the branch for a true test and the second the branch for a false one.
		/// The labels form a decision tree rooted at the two pairs in EvaluateWithBindings, so
		/// renumbering a case means updating the pair that names it. An unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable retvalue = null;

			switch (label)
			{
				// Ordinary parameter: an array type goes to 1434, anything else to the pointer
				// test at 1433.
				case 1447:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.ArrayName).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1434, 1433, this, env, globals));
					break;
				// Return value: Type is compared with CustomName, then, through call steps 7, 6
				// and 5, with CustomByValName and CustomByRefName, so the test holds when any one
				// of them matches. A match also needs a non-empty CustomMarshalName (1440) before
				// DefineNegatedTest (1442) runs; otherwise 1441 builds a plain return term.
				case 1448:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.CustomName).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new GenericInternalFunction(this, 7, new object[]{env, globals}))
					.flatmap(new ifinternalfunction(1440, 1439, this, env, globals))
					.flatmap(new ifinternalfunction(1442, 1441, this, env, globals));
					break;
				// The name is not the return keyword, so the combined test is FALSE and
				// EvaluateWithBindings continues at 1447.
				case 1445:
					retvalue = Globals.FALSE;
					break;
				// The name is the return keyword, so the result now depends on Type, and the pair
				// 1444/1443 inverts the emptiness test. Example: a Type equal to PlaceholderEmpty
				// yields FALSE, and the parameter is handled as an ordinary one at 1447.
				case 1446:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.PlaceholderEmpty).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1444, 1443, this, env, globals));
					break;
				case 1443:
					retvalue = Globals.TRUE;
					break;
				case 1444:
					retvalue = Globals.FALSE;
					break;
				// Return term holding only the C# type derived from Type.
				case 1441:
					retvalue =
					env.lookupVariable(ComSymbols.PercentComParameterReturn).apply(
					env.lookupVariable(ComSymbols.GetCsType).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil),
					null, globals);
					break;
				// All conditions held: custom name and a non-empty custom marshaller on the return
				// value.
				case 1442:
					retvalue = DefineNegatedTest(env, globals);
					break;
				case 1439:
					retvalue = Globals.FALSE;
					break;
				// A custom marshaller counts as present only when CustomMarshalName differs from
				// PlaceholderEmpty.
				case 1440:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.CustomMarshalName).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.PlaceholderEmpty).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1438, 1437, this, env, globals));
					break;
				case 1437:
					retvalue = Globals.TRUE;
					break;
				case 1438:
					retvalue = Globals.FALSE;
					break;
				// Values for DescMarshal in DefineNegatedTest: MarshalTypeKey when Type is not
				// CustomByRefName, MarshalTypeRefName when it is.
				case 1435:
					retvalue = MarshalAtoms.MarshalTypeKey;
					break;
				case 1436:
					retvalue = MarshalAtoms.MarshalTypeRefName;
					break;
				// Not an array: a pointer type goes to 1424, others go on to the date test at
				// 1423.
				case 1433:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.PtrName).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1424, 1423, this, env, globals));
					break;
				// Array term: NameAtom, then the SInOut items, the C# type of Type, the size
				// segment and the element-type segment. Each segment is empty when its field
				// equals PlaceholderEmpty, so an array with neither field gets only the name,
				// direction items and type.
				case 1434:
					retvalue =
					env.lookupVariable(ComSymbols.PercentComParameter).apply(
					env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.SInOut).cross(Compound.appendFunc,
					env.lookupVariable(ComSymbols.GetCsType).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Size).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.PlaceholderEmpty).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1426, 1425, this, env, globals))
					.flatmap(new ifinternalfunction(1428, 1427, this, env, globals))
					.cross(Compound.appendFunc,
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.ElementType).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.PlaceholderEmpty).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1430, 1429, this, env, globals))
					.flatmap(new ifinternalfunction(1432, 1431, this, env, globals))
					.cross(Compound.appendFunc, Compound.nil)
					)
					)
					)
					),
					null, globals);
					break;
				// ElementType is PlaceholderEmpty: an empty segment, adding nothing to the term.
				case 1431:
					retvalue =
					env.lookupVariable(ComSymbols.Segment).apply(
					(Compound) Compound.nil,
					null, globals);
					break;
				// Segment with one PercentEquals pairing ArraySubTypeKey with the C# type of
				// ElementType.
				case 1432:
					retvalue =
					env.lookupVariable(ComSymbols.Segment).apply(
					env.lookupVariable(ComSymbols.PercentEquals).apply(
					env.lookupVariable(ComSymbols.PercentId).apply(
					((Sexp) MarshalAtoms.ArraySubTypeKey).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.PercentId).apply(
					env.lookupVariable(ComSymbols.GetCsType).apply(
					env.lookupVariable(ComSymbols.ElementType).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil)
					),
					null, globals)
					.cross(Compound.consFunc, Compound.nil),
					null, globals);
					break;
				case 1429:
					retvalue = Globals.TRUE;
					break;
				case 1430:
					retvalue = Globals.FALSE;
					break;
				// Size is PlaceholderEmpty: an empty segment.
				case 1427:
					retvalue =
					env.lookupVariable(ComSymbols.Segment).apply(
					(Compound) Compound.nil,
					null, globals);
					break;
				// Segment pairing SizeConstKey with Size passed through StringToNumber.
				case 1428:
					retvalue =
					env.lookupVariable(ComSymbols.Segment).apply(
					env.lookupVariable(ComSymbols.PercentEquals).apply(
					env.lookupVariable(ComSymbols.PercentId).apply(
					((Sexp) MarshalAtoms.SizeConstKey).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.StringToNumber).apply(
					env.lookupVariable(ComSymbols.Size).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil)
					),
					null, globals)
					.cross(Compound.consFunc, Compound.nil),
					null, globals);
					break;
				case 1425:
					retvalue = Globals.TRUE;
					break;
				case 1426:
					retvalue = Globals.FALSE;
					break;
				// A date type goes to 1422; any other type reaches the custom-name test at 1421.
				case 1423:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.DateName).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1422, 1421, this, env, globals));
					break;
				// Pointer term: name, SInOut items and the C# type of Type.
				case 1424:
					retvalue =
					env.lookupVariable(ComSymbols.PercentComParameter).apply(
					env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.SInOut).cross(Compound.appendFunc,
					env.lookupVariable(ComSymbols.GetCsType).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil)
					)
					),
					null, globals);
					break;
				// Custom marshalling for an ordinary parameter: any of the three custom names
				// (call steps 4, 3, 2) plus a non-empty CustomMarshalName (1418) lead to
				// BuildOrTest (1420). Every other case goes to the dispatch and object test at
				// 1419.
				case 1421:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.CustomName).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}))
					.flatmap(new ifinternalfunction(1418, 1417, this, env, globals))
					.flatmap(new ifinternalfunction(1420, 1419, this, env, globals));
					break;
				case 1422:
					retvalue =
					env.lookupVariable(ComSymbols.PercentComParameter).apply(
					env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.SInOut).cross(Compound.appendFunc,
					env.lookupVariable(ComSymbols.GetCsType).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil)
					)
					),
					null, globals);
					break;
				// A dispatch or object type (call steps 1, 0) with a non-empty Iid (1410) gets the
				// typed term at 1412; everything else goes to 1411.
				case 1419:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.DispatchName).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}))
					.flatmap(new ifinternalfunction(1410, 1409, this, env, globals))
					.flatmap(new ifinternalfunction(1412, 1411, this, env, globals));
					break;
				case 1420:
					// All conditions held for a custom-marshalled ordinary parameter.
					retvalue = BuildOrTest(env, globals);
					break;
				case 1417:
					retvalue = Globals.FALSE;
					break;
				case 1418:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.CustomMarshalName).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.PlaceholderEmpty).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1416, 1415, this, env, globals));
					break;
				case 1415:
					retvalue = Globals.TRUE;
					break;
				case 1416:
					retvalue = Globals.FALSE;
					break;
				case 1413:
					// Values for DescMarshal in BuildOrTest, chosen the same way as 1435 and 1436.
					retvalue = MarshalAtoms.MarshalTypeKey;
					break;
				case 1414:
					retvalue = MarshalAtoms.MarshalTypeRefName;
					break;
				case 1411:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.PtrName).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1406, 1405, this, env, globals));
					break;
				case 1412:
					retvalue =
					env.lookupVariable(ComSymbols.PercentComParameter).apply(
					env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.SInOut).cross(Compound.appendFunc,
					env.lookupVariable(ComSymbols.GetCsType).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil)
					)
					),
					null, globals);
					break;
				case 1409:
					retvalue = Globals.FALSE;
					break;
				case 1410:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Iid).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.PlaceholderEmpty).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1408, 1407, this, env, globals));
					break;
				case 1407:
					retvalue = Globals.TRUE;
					break;
				case 1408:
					retvalue = Globals.FALSE;
					break;
				// A SafeArray with a non-empty VariantType goes to 1404; a SafeArray without one
				// reaches 1403 with every other type.
				case 1405:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.SafeArrayName).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1402, 1401, this, env, globals))
					.flatmap(new ifinternalfunction(1404, 1403, this, env, globals));
					break;
				// Term with name and SInOut items only; no C# type is added here.
				case 1406:
					retvalue =
					env.lookupVariable(ComSymbols.PercentComParameter).apply(
					env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.SInOut).cross(Compound.appendFunc, Compound.nil)
					),
					null, globals);
					break;
				// TRUE is fed straight into the pair, so the else label 1397 is never taken and
				// 1398, the default typed term, always runs.
				case 1403:
					retvalue =
					((Sexp) Globals.TRUE)
					.flatmap(new ifinternalfunction(1398, 1397, this, env, globals));
					break;
				// SafeArray term: after the C# type it adds SafeArraySubTypeKey paired with the
				// GetCsVt result for VariantType.
				case 1404:
					retvalue =
					env.lookupVariable(ComSymbols.PercentComParameter).apply(
					env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.SInOut).cross(Compound.appendFunc,
					env.lookupVariable(ComSymbols.GetCsType).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.PercentEquals).apply(
					env.lookupVariable(ComSymbols.PercentId).apply(
					((Sexp) MarshalAtoms.SafeArraySubTypeKey).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.PercentId).apply(
					env.lookupVariable(ComSymbols.GetCsVt).apply(
					env.lookupVariable(ComSymbols.VariantType).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil)
					),
					null, globals)
					.cross(Compound.consFunc, Compound.nil)
					)
					)
					),
					null, globals);
					break;
				case 1401:
					retvalue = Globals.FALSE;
					break;
				case 1402:
					retvalue =
					env.lookupVariable(ComSymbols.EqualPredicate).apply(
					env.lookupVariable(ComSymbols.VariantType).cross(Compound.consFunc,
					((Sexp) MarshalAtoms.PlaceholderEmpty).cross(Compound.consFunc, Compound.nil)),
					null, globals)
					.flatmap(new ifinternalfunction(1400, 1399, this, env, globals));
					break;
				case 1399:
					retvalue = Globals.TRUE;
					break;
				case 1400:
					retvalue = Globals.FALSE;
					break;
				case 1397:
					retvalue = Globals.FALSE;
					break;
				case 1398:
					retvalue =
					env.lookupVariable(ComSymbols.PercentComParameter).apply(
					env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,
					env.lookupVariable(ComSymbols.SInOut).cross(Compound.appendFunc,
					env.lookupVariable(ComSymbols.GetCsType).apply(
					env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil),
					null, globals)
					.cross(Compound.consFunc, Compound.nil)
					)
					),
					null, globals);
					break;
				default: break;
			}

			return retvalue;
		}

		/// <summary>
		/// Pattern for a one-element list: returns a new frame with TlAtom bound to that element,
		/// or the empty stream for an empty or longer list.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The nested if has no braces, so a nil exp falls straight through to the empty-stream
			// return.
			if ((object)exp!=(object)Compound.nil)
			if ((object)(exp.cdr)==(object)Compound.nil)
			{
				cframe =cframe.addBinding
				(
				new Binding
				(
				ComSymbols.TlAtom, (Flowable) (exp.car)
				)
				);
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// SInOut must be defined, and forced, before the branch tree runs, because the term
		/// builders at 1434, 1424, 1412 and others read it from env.
		/// </summary>
		public Flowable EvaluateWithBindings(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ComSymbols.SInOut, ResolveClauses(env, globals))).forceAllSolutions();

			// The first pair yields TRUE only when the name equals ReturnKeyword and Type is
			// non-empty; the second pair then sends TRUE to the return branch 1448 and FALSE to
			// the ordinary branch 1447.
			return 
			env.lookupVariable(ComSymbols.EqualPredicate).apply(
			env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,
			((Sexp) MarshalAtoms.ReturnKeyword).cross(Compound.consFunc, Compound.nil)),
			null, globals)
			.flatmap(new ifinternalfunction(1446, 1445, this, env, globals))
			.flatmap(new ifinternalfunction(1448, 1447, this, env, globals));
		}

		/// <summary>
		/// Step 7 of the return-value test. A symbolic value cannot be decided and raises
		/// UnknownErrorException. A non-FALSE value means CustomName matched and passes through
		/// unchanged; FALSE tries CustomByValName and continues with step 6.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			if ((arg).symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return
				env.lookupVariable(ComSymbols.EqualPredicate).apply(
				env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
				((Sexp) MarshalAtoms.CustomByValName).cross(Compound.consFunc, Compound.nil)),
				null, globals)
				.flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals}));
			}
			return arg;
		}

		/// <summary>
		/// Step 6: same rules; FALSE tries CustomByRefName and continues with step 5.
		/// </summary>
		public Flowable ReduceAndClause(Sexp arg, Environment env, Globals globals)
		{
			if ((arg).symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return
				env.lookupVariable(ComSymbols.EqualPredicate).apply(
				env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
				((Sexp) MarshalAtoms.CustomByRefName).cross(Compound.consFunc, Compound.nil)),
				null, globals)
				.flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
			}
			return arg;
		}

		/// <summary>
		/// Last step of the 7, 6, 5 chain: nothing is left to test, so FALSE stays FALSE and any
		/// other constant passes through; a symbolic value still raises.
		/// </summary>
		public Flowable NormalizeFalseTail(Sexp arg, Environment env, Globals globals)
		{
			if ((arg).symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}//arg==false

		/// <summary>
		/// Return-value term for a custom marshaller. DescMarshal is defined first because the
		/// returned term reads it.
		/// </summary>
		public Flowable DefineNegatedTest(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ComSymbols.DescMarshal,
			env.lookupVariable(ComSymbols.EqualPredicate).apply(
			env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
			((Sexp) MarshalAtoms.CustomByRefName).cross(Compound.consFunc, Compound.nil)),
			null, globals)
			.flatmap(new ifinternalfunction(1436, 1435, this, env, globals))
			)).forceAllSolutions();

			// Adds a PrintWarning, built from LogComCustomMarshalKey and CustomMarshalName, as an
			// AddPreStats statement on StatementsControlVar; the result is discarded, so
			// forceAllSolutions is what makes the call happen.
			MUtils.theexecuting(new Compound((Sexp) ComSymbols.AddPreStats, (Compound) Compound.nil),
			env.lookupVariable(ComSymbols.StatementsControlVar))
			.apply(
			env.lookupVariable(ComSymbols.PrintWarning).apply(
			env.lookupVariable(ComSymbols.LogComCustomMarshalKey).cross(Compound.consFunc,
			env.lookupVariable(ComSymbols.CustomMarshalName).cross(Compound.consFunc, Compound.nil)),
			null, globals)
			.cross(Compound.consFunc, Compound.nil),
			null, globals).forceAllSolutions();

			// Return term: the C# type of Type, followed by one PercentEquals pairing the
			// DescMarshal key with CustomMarshalName.
			return 
			env.lookupVariable(ComSymbols.PercentComParameterReturn).apply(
			env.lookupVariable(ComSymbols.GetCsType).apply(
			env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil),
			null, globals)
			.cross(Compound.consFunc,
			env.lookupVariable(ComSymbols.PercentEquals).apply(
			env.lookupVariable(ComSymbols.PercentId).apply(
			env.lookupVariable(ComSymbols.DescMarshal).cross(Compound.consFunc, Compound.nil),
			null, globals)
			.cross(Compound.consFunc,
			env.lookupVariable(ComSymbols.CustomMarshalName).cross(Compound.consFunc, Compound.nil)),
			null, globals)
			.cross(Compound.consFunc, Compound.nil)
			),
			null, globals);
		}

		/// <summary>
		/// Step 0, end of the dispatch and object chain: FALSE stays FALSE, any other constant
		/// passes through, and a symbolic value raises.
		/// </summary>
		public Flowable NormalizeAndTail(Sexp arg, Environment env, Globals globals)
		{
			if ((arg).symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return
			Globals.FALSE
			;
			return arg;
		}//arg==false


		/// <summary>
		/// Step 3: a symbolic value raises; FALSE tries CustomByRefName and ends with step 2, and
		/// any other value passes through.
		/// </summary>
		public Flowable ReduceAndTail(Sexp arg, Environment env, Globals globals)
		{
			if ((arg).symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return
				env.lookupVariable(ComSymbols.EqualPredicate).apply(
				env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
				((Sexp) MarshalAtoms.CustomByRefName).cross(Compound.consFunc, Compound.nil)),
				null, globals)
				.flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
			}
			return arg;
		}

		/// <summary>
		/// Step 4, first link after the CustomName test at 1421: FALSE tries CustomByValName and
		/// continues with step 3.
		/// </summary>
		public Flowable ReduceOrClause(Sexp arg, Environment env, Globals globals)
		{
			if ((arg).symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return
				env.lookupVariable(ComSymbols.EqualPredicate).apply(
				env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
				((Sexp) MarshalAtoms.CustomByValName).cross(Compound.consFunc, Compound.nil)),
				null, globals)
				.flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
			}
			return arg;
		}

		/// <summary>
		/// Step 2, end of the 4, 3, 2 chain: FALSE stays FALSE and other constants pass through.
		/// </summary>
		public Flowable NormalizeBooleanTail(Sexp arg, Environment env, Globals globals)
		{
			if ((arg).symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;

			return arg;

		}

		/// <summary>
		/// Ordinary-parameter counterpart of DefineNegatedTest. It defines DescMarshal through 1414
		/// and 1413 and queues the same warning. It returns a PercentComParameter term whose items
		/// are the name, the SInOut items, the C# type and DescMarshal paired with
		/// CustomMarshalName.
		/// </summary>
		public Flowable BuildOrTest(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ComSymbols.DescMarshal,
			env.lookupVariable(ComSymbols.EqualPredicate).apply(
			env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
			((Sexp) MarshalAtoms.CustomByRefName).cross(Compound.consFunc, Compound.nil)),
			null, globals)
			.flatmap(new ifinternalfunction(1414, 1413, this, env, globals))
			)).forceAllSolutions();

			MUtils.theexecuting(new Compound((Sexp) ComSymbols.AddPreStats, (Compound) Compound.nil),
			env.lookupVariable(ComSymbols.StatementsControlVar))
			.apply(
			env.lookupVariable(ComSymbols.PrintWarning).apply(
			env.lookupVariable(ComSymbols.LogComCustomMarshalKey).cross(Compound.consFunc,
			env.lookupVariable(ComSymbols.CustomMarshalName).cross(Compound.consFunc, Compound.nil)),
			null, globals)
			.cross(Compound.consFunc, Compound.nil),
			null, globals).forceAllSolutions();

			return 
			env.lookupVariable(ComSymbols.PercentComParameter).
			apply(
			env.lookupVariable(ComSymbols.NameAtom).
			cross(Compound.consFunc,
			env.lookupVariable(ComSymbols.SInOut).cross
			(Compound.appendFunc,
			env.lookupVariable(ComSymbols.GetCsType).
			apply(
			env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc, Compound.nil),
			null, globals).
			cross(Compound.consFunc,
			env.lookupVariable(ComSymbols.PercentEquals).
			apply(
			env.lookupVariable(ComSymbols.PercentId).
			apply(
			env.lookupVariable(ComSymbols.DescMarshal).cross(Compound.consFunc, Compound.nil),
			null, globals).
			cross(Compound.consFunc,
			env.lookupVariable(ComSymbols.CustomMarshalName).cross(Compound.consFunc, Compound.nil)
			)
			,null, globals).cross(Compound.consFunc, Compound.nil)
			)
			)
			)
			,null, globals);
		}
		/// <summary>
		/// Maps the head of InOut to direction items. A Code1 match gives a segment with PercentIn,
		/// Code2 one with PercentOut, and Code3 one with both. Otherwise PassThroughFrame gives an
		/// empty segment. The order of tests decides which match wins.
		/// </summary>
		public Flowable ResolveClauses(Environment env, Globals globals)
		{
			// Only the head of the InOut value is compared.
			Sexp ids = env.lookupVariable(ComSymbols.InOut).getHead();
			Flowable x = null;
			if ((x = MatchCondKeyword(ids, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) x.getHead());
				return env.lookupVariable(ComSymbols.Segment)
				.apply(
					env.lookupVariable(ComSymbols.PercentIn).
					apply((Compound) Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((x = MatchArrowKeyword(ids, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (x.getHead()));
				return env.lookupVariable(ComSymbols.Segment)
				.apply(
					env.lookupVariable(ComSymbols.PercentOut).
					apply((Compound) Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((x = MatchElseKeyword(ids, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (x.getHead()));
				return env.lookupVariable(ComSymbols.Segment)
				.apply(
					env.lookupVariable(ComSymbols.PercentIn).
					apply((Compound) Compound.nil, null, globals)
				.cross(Compound.consFunc, 
				env.lookupVariable(ComSymbols.PercentOut).
				apply((Compound) Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((x = PassThroughFrame(ids, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (x.getHead()));
				return env.lookupVariable(ComSymbols.Segment)
				.apply((Compound)
					Compound.nil,
				null, globals);
			}



			// FALSE only when none of the four matchers returns a non-empty result.
			return Globals.FALSE;
		}
		/// <summary>
		/// Always returns the frame it was given, which makes it the catch-all after the three
		/// keyword matchers.
		/// </summary>
		public Flowable PassThroughFrame(Sexp expr, Frame cframe,  Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Each keyword matcher returns the frame unchanged when expr equals its atom under equalp,
		/// and the empty stream otherwise; none of them adds a binding.
		/// </summary>
		public Flowable MatchElseKeyword(Sexp expr, Frame cframe,  Environment env, Globals globals)
		{
			if (!(expr).equalp(MarshalAtoms.Code3)) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchArrowKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr).equalp(MarshalAtoms.Code2)) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchCondKeyword (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr).equalp(MarshalAtoms.Code1)) return KStream.theEmptyStream;
			return cframe;


		}
		/// <summary>
		/// Step 1, after the DispatchName test at 1419. A symbolic value raises. FALSE tries
		/// ObjectName and continues with step 0, and any other value passes through unchanged.
		/// </summary>
		public Flowable ReduceNot(Sexp arg, Environment env, Globals globals)
		{
			if ((arg).symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return
				env.lookupVariable(ComSymbols.EqualPredicate).apply(
				env.lookupVariable(ComSymbols.Type).cross(Compound.consFunc,
				((Sexp) MarshalAtoms.ObjectName).cross(Compound.consFunc, Compound.nil)),
				null, globals)
				.flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			return arg;
		}//arg==false
	}
}
