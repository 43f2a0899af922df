/*
 * Chooses how one COM struct field is mapped and returns Segment applied to a single
 * PercentComStructMap form. The inputs are environment variables such as Type, Offset,
 * CustomMarshal, Size and VariantType. Before choosing, EvaluateCondition forces two side effects.
 * AccumulateRules adds a PercentImport of InteropServicesNamespace to ImportSegmentVar unless one
 * is found there, and a non-empty Offset is appended to ComStructMapOffsetVar. The choice is a
 * chain of tests whose branches resume by number, through ifmethod for if-branches and through
 * call for or-continuations and deferred segment searches. The integer labels given to
 * ifinternalfunction, GenericInternalFunction and GenericPromise must therefore match the case
 * labels in those two switches.
 */
namespace Zenletia.JLCA.ComInteropRules
{

	/// <summary>
	/// Closure atom whose apply, for closure id 0, binds its single argument to TlAtom and
	/// evaluates the field-mapping condition in that extended environment. The pattern matchers
	/// below return a frame on success and KStream.theEmptyStream on failure. Each matcher pairs a
	/// real clause with a catch-all clause that returns the frame it is handed.
	/// </summary>
	public class ConditionClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Runs the branch body chosen by an ifinternalfunction. Each ifinternalfunction(a, b, ...)
		/// carries two labels. Case 1469 flatmaps the constant TRUE through
		/// ifinternalfunction(1468, 1467), so the first label is the branch for a true test and the
		/// second the branch for a false one. Branches either return TRUE or FALSE, build the next
		/// test, or build the final map form. A label not listed leaves value null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @value = null;
			switch (label)
			{
							// Else-branch after the custom-marshal test. It asks whether Type
							// equals DispatchName or, through call label 5 (FoldConditionBranch),
							// ObjectName. True goes to 1486 for the plain map; false goes to 1485
							// for the fixed-array test.
							case 1491: 
				@value = @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.DispatchName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]  { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1486, 1485, this, @env, globals));
				break;

							// Custom-marshal map, reached when Type is CustomName or
							// CustomByValName and CustomMarshal is not PlaceholderEmpty.
							// Arguments: Offset, GetCsType of Type, and a PercentEquals pairing
							// PercentId of MarshalTypeKey with CustomMarshal.
							case 1492: 
				@value = @env.lookupVariable(ComSymbols.PercentComStructMap).apply(@env.lookupVariable(ComSymbols.Offset).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.GetCsType).apply(@env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.PercentEquals).apply(@env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.MarshalTypeKey).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.CustomMarshal).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				break;

							// Type matched neither CustomName nor CustomByValName, so the and-test
							// for 1492 is false and 1491 runs next.
							case 1489: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// Second half of the and-test for 1492. It compares CustomMarshal with
							// PlaceholderEmpty and inverts the answer through 1488/1487, so an
							// empty CustomMarshal makes the test FALSE even though the type
							// matched.
							case 1490: 
				@value = @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.CustomMarshal).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.PlaceholderEmpty).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1488, 1487, this, @env, globals));
				break;

							// CustomMarshal differs from PlaceholderEmpty.
							case 1487: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

							// CustomMarshal equals PlaceholderEmpty.
							case 1488: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// Fixed-array test, true only when Type equals FixedArrayName and Size
							// is not PlaceholderEmpty (1482 inverts the Size comparison). True
							// goes to 1484; false goes to 1483, the safe-array test. A
							// FixedArrayName with an empty Size therefore falls through to the
							// later tests and may end in the default map.
							case 1485: 
				@value = @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.FixedArrayName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1482, 1481, this, @env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1484, 1483, this, @env, globals));
				break;

							// DispatchName or ObjectName: the map takes only Offset and GetCsType
							// of Type, with no marshal attributes.
							case 1486: 
				@value = @env.lookupVariable(ComSymbols.PercentComStructMap).apply(@env.lookupVariable(ComSymbols.Offset).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.GetCsType).apply(@env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				break;

							// Safe-array test, built like the fixed-array one. Type must equal
							// SafeArrayName and VariantType must not be PlaceholderEmpty. True
							// goes to 1478; false goes to 1477, the TcharName test.
							case 1483: 
				@value = @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.SafeArrayName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1476, 1475, this, @env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1478, 1477, this, @env, globals));
				break;

							// Fixed array with a Size. The map carries Offset, GetCsType of Type
							// and two PercentEquals pairs: SizeConstKey with StringToNumber of
							// Size, and ArraySubTypeKey with PercentId of UnmanagedAsAny. The test
							// in 1482 rules out only PlaceholderEmpty, so any other Size value
							// reaches StringToNumber.
							case 1484: 
				@value = @env.lookupVariable(ComSymbols.PercentComStructMap).apply(@env.lookupVariable(ComSymbols.Offset).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.GetCsType).apply(@env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.PercentEquals).apply(@env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.SizeConstKey).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.StringToNumber).apply(@env.lookupVariable(ComSymbols.Size).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.PercentEquals).apply(@env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.ArraySubTypeKey).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.UnmanagedAsAny).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				break;

							// Type is not FixedArrayName.
							case 1481: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// Type is FixedArrayName. This compares Size with PlaceholderEmpty and
							// inverts the answer through 1480/1479.
							case 1482: 
				@value = @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.Size).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.PlaceholderEmpty).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1480, 1479, this, @env, globals));
				break;

							// Size is set.
							case 1479: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

							// Size is PlaceholderEmpty.
							case 1480: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// Tests Type against TcharName. True goes to 1472; false goes to 1471,
							// which tries the bracket pattern on the Type string.
							case 1477: 
				@value = @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.TcharName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1472, 1471, this, @env, globals));
				break;

							// Safe array with a VariantType. The map holds Offset, GetCsType of
							// Type and a PercentEquals pairing PercentId of SafeArraySubTypeKey
							// with PercentId of GetCsVt applied to VariantType.
							case 1478: 
				@value = @env.lookupVariable(ComSymbols.PercentComStructMap).apply(@env.lookupVariable(ComSymbols.Offset).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.GetCsType).apply(@env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.PercentEquals).apply(@env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.SafeArraySubTypeKey).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.PercentId).apply(@env.lookupVariable(ComSymbols.GetCsVt).apply(@env.lookupVariable(ComSymbols.VariantType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				break;

							// Type is not SafeArrayName.
							case 1475: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// Type is SafeArrayName. This compares VariantType with
							// PlaceholderEmpty and inverts the answer through 1474/1473.
							case 1476: 
				@value = @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.VariantType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.PlaceholderEmpty).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1474, 1473, this, @env, globals));
				break;

							// VariantType is set.
							case 1473: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

							// VariantType is PlaceholderEmpty.
							case 1474: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// Pattern test. EvaluateMatchOutcome returns TRUE when the head of
							// Type is a string holding the six-char prefix and ending in
							// CloseBracketChar. On TRUE, 1470 expands it; otherwise 1469 falls
							// through to the default map.
							case 1471: 
				@value = EvaluateMatchOutcome(@env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1470, 1469, this, @env, globals));
				break;

							// TcharName map. The second argument here is the atom
							// UnmanagedCustomMarshaler itself rather than GetCsType of Type. It is
							// followed by a PercentEquals pairing PercentId of MarshalTypeKey with
							// CharTypeName.
							case 1472: 
				@value = @env.lookupVariable(ComSymbols.PercentComStructMap).apply(@env.lookupVariable(ComSymbols.Offset).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.UnmanagedCustomMarshaler).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.PercentEquals).apply(@env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.MarshalTypeKey).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.CharTypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				break;

							// Default clause. The test is the constant TRUE, so the chain takes
							// the first label, 1468, the map built from optional pieces.
							case 1469: 
				@value = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1468, 1467, this, @env, globals));
				break;

							// The Type string matched the bracket pattern. ExpandDefinition
							// rematches it, binds NativeSize and builds the map.
							case 1470: 
				@value = ExpandDefinition(@env, globals);
				break;

							// Else-branch of the constant-TRUE test in 1469.
							case 1467: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// Default map: Offset, then GetCsType of Type, then the concatenation
							// of three optional pieces. Each piece is chosen by a double if-chain
							// that inverts an emptiness test. The pieces are MarshalTypeKey with
							// CustomMarshal, SizeConstKey with Format applied to nil, TildeAlias
							// and Size, and SafeArraySubTypeKey with GetCsVt of VariantType. A
							// piece whose value is PlaceholderEmpty comes from Segment with no
							// arguments. For example, with only Size set, the MarshalTypeKey and
							// SafeArraySubTypeKey pieces are argument-less Segments.
							case 1468: 
				@value = @env.lookupVariable(ComSymbols.PercentComStructMap).apply(@env.lookupVariable(ComSymbols.Offset).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.GetCsType).apply(@env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.CustomMarshal).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.PlaceholderEmpty).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1456, 1455, this, @env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1458, 1457, this, @env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.Size).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.PlaceholderEmpty).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1460, 1459, this, @env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1462, 1461, this, @env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, @env.lookupVariable(ComSymbols.EqualPredicate).apply(@env.lookupVariable(ComSymbols.VariantType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.PlaceholderEmpty).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1464, 1463, this, @env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1466, 1465, this, @env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
				break;

							// VariantType is PlaceholderEmpty, so this piece is Segment with no
							// arguments.
							case 1465: 
				@value = @env.lookupVariable(ComSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				break;

							// VariantType is set, so the piece is a Segment holding
							// SafeArraySubTypeKey paired with GetCsVt of VariantType.
							case 1466: 
				@value = @env.lookupVariable(ComSymbols.Segment).apply(@env.lookupVariable(ComSymbols.PercentEquals).apply(@env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.SafeArraySubTypeKey).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.GetCsVt).apply(@env.lookupVariable(ComSymbols.VariantType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				break;

							// VariantType differs from PlaceholderEmpty, so 1466 runs.
							case 1463: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

							// VariantType is empty, so 1465 runs.
							case 1464: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// Size is PlaceholderEmpty, so there is no size piece.
							case 1461: 
				@value = @env.lookupVariable(ComSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				break;

							// Size is set. The piece pairs SizeConstKey with the result of Format
							// applied to nil, TildeAlias and Size, where case 1484 uses
							// StringToNumber instead.
							case 1462: 
				@value = @env.lookupVariable(ComSymbols.Segment).apply(@env.lookupVariable(ComSymbols.PercentEquals).apply(@env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.SizeConstKey).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.Format).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.TildeAlias).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.Size).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				break;

							// Size differs from PlaceholderEmpty, so 1462 runs.
							case 1459: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

							// Size is empty, so 1461 runs.
							case 1460: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// CustomMarshal is PlaceholderEmpty, so there is no marshal-type
							// piece.
							case 1457: 
				@value = @env.lookupVariable(ComSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				break;

							// CustomMarshal is set, so the piece pairs PercentId of MarshalTypeKey
							// with CustomMarshal.
							case 1458: 
				@value = @env.lookupVariable(ComSymbols.Segment).apply(@env.lookupVariable(ComSymbols.PercentEquals).apply(@env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.MarshalTypeKey).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, @env.lookupVariable(ComSymbols.CustomMarshal).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				break;

							// CustomMarshal differs from PlaceholderEmpty, so 1458 runs.
							case 1455: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

							// CustomMarshal is empty, so 1457 runs.
							case 1456: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

							// Offset is PlaceholderEmpty, so nothing is recorded.
							case 1453: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

							// Offset is set. It is appended to the list held in
							// ComStructMapOffsetVar, the result is wrapped with Segment and stored
							// back with setVariable. For example, a variable holding offsets a and
							// b afterwards holds a, b and then Offset.
							case 1454: 
				@value = @env.setVariable(ComSymbols.ComStructMapOffsetVar, @env.lookupVariable(ComSymbols.Segment).apply(@env.lookupVariable(ComSymbols.ComStructMapOffsetVar).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, @env.lookupVariable(ComSymbols.Offset).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
				break;

							// Offset differs from PlaceholderEmpty, so 1454 records it.
							case 1451: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

							// Offset is empty, so 1453 does nothing.
							case 1452: 
				@value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

						}
			return @value;
		}
		
		/// <summary>
		/// Binds the closure parameter and succeeds only for a one-element argument list. It
		/// returns a fresh frame binding TlAtom to that element. For example, args (x) yields a
		/// frame with TlAtom bound to x. Args () or (x y) yield KStream.theEmptyStream, which apply
		/// treats as a failed binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from PairFrame.nil, so the returned frame holds only the parameter binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// apply takes getHead of this value and casts it to Frame before adjoining it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.TlAtom, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates the rule body in an environment that already binds TlAtom. Both
		/// forceAllSolutions calls run before any map is built, for their effects on
		/// ImportSegmentVar and ComStructMapOffsetVar. The returned stream is Segment applied to
		/// the one map form the test chain selects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Ensures the import list holds a PercentImport of InteropServicesNamespace. It is
			// forced because the stream is lazy and its value is discarded.
			AccumulateRules(env, globals).forceAllSolutions();
			// Records Offset unless it equals PlaceholderEmpty. A true comparison goes to 1452
			// (FALSE), whose false answer then picks 1453 (no-op). A false comparison goes through
			// 1451 (TRUE) to 1454, which appends Offset.
			env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.Offset).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.PlaceholderEmpty).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1452, 1451, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1454, 1453, this, env, globals)).forceAllSolutions();
			// Segment wraps the chosen map form and becomes this method's result.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = env.lookupVariable(ComSymbols.Segment);
			// First test of the chain: is Type CustomName? Call label 7 turns a FALSE answer into
			// a second test against CustomByValName.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeTest = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.CustomName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// owner, callId and callState are what call later receives. Labels 4 to 7 read env
			// from state[0] and globals from state[1].
			ConditionClosure owner = this;
			int callId = 7;
			object[] callState = new object[] { env, globals };
			// Order of the chain: first the or-test over CustomName and CustomByValName through
			// call 7, then the CustomMarshal-not-empty test through 1490/1489, then the branch
			// through 1492/1491. The selected form is consed onto nil to make Segment's
			// one-element argument list.
			return value.apply(typeTest.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, callId, callState)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1490, 1489, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1492, 1491, this, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Continuation for label 7 of the or-test begun in EvaluateCondition, where arg is the
		/// CustomName comparison result. A symbolic value cannot be decided and throws.
		/// Globals.FALSE starts the CustomByValName comparison, passed on through label 6. Any
		/// other value is returned unchanged and counts as true.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FoldFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// Compared by reference, so only the shared FALSE object is treated as false.
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Only a FALSE first comparison reaches the CustomByValName test.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.CustomByValName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				ConditionClosure owner = this;
				int callId = 6;
				object[] callState = new object[] { env, globals };
				return value.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, callId, callState));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Continuation for label 6, the last link of the CustomName/CustomByValName or-test. After
		/// the same symbolic check, it returns FALSE for FALSE and the value itself otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FoldConstantFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// Continuation for label 5 of the or-test begun in case 1491. A FALSE DispatchName
		/// comparison leads to the ObjectName comparison through label 4. Any other non-symbolic
		/// value is returned as the answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FoldConditionBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.ObjectName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				ConditionClosure owner = this;
				int callId = 4;
				object[] callState = new object[] { env, globals };
				return value.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, callId, callState));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Continuation for label 4. It closes the DispatchName/ObjectName or-test the way
		/// FoldConstantFalse closes the CustomName one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FoldConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// Decides whether the head of Type matches the bracket pattern. The first clause is
		/// MatchStringPattern. The second clause, ReturnEmptyFrame, accepts its input but answers
		/// FALSE, so the result is TRUE on a match and FALSE otherwise. The TypeSize binding from a
		/// match is not passed on; TryDefinitionMatch repeats the match to use it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchOutcome(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the Type stream is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ComSymbols.Type).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the test keeps the matched frames for the adjoin below.
			if ((object)(frames = MatchStringPattern(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())));
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
				if ((object)(frames = ReturnEmptyFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())));
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			// Reached only when both clauses return the empty stream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all clause that returns the frame it is handed without inspecting expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Only a StringAtom can match. Its characters are turned into a list by toCharList and
		/// passed to the prefix matcher; any other Sexp gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return MatchKeywordPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)((object)(exp))).toCharList(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Consumes the char atoms LetterTChar, LetterCChar, LetterHChar, LetterAChar, LetterRChar
		/// and OpenBracketChar in that order, each compared with equalp. A list that ends early or
		/// differs at any position fails with the empty stream. The rest after OpenBracketChar goes
		/// to MatchSegmentSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each step checks for nil before reading car, so a string shorter than the prefix
			// fails instead of reading past the end.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterTChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterCChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterHChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterAChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterRChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.OpenBracketChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp is passed twice: as the scan position and as iseg, the fixed start of the
			// TypeSize segment.
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds TypeSize to the characters between the prefix and a final CloseBracketChar. segVar
		/// starts empty, running from iseg to iseg, and each loop step moves exp one cell on and
		/// extends the segment end to it. MatchTerminatorSymbol is tried at every position. For
		/// example, for the remainder x, y, Close, the checks at x and y fail and the check at
		/// Close succeeds, so TypeSize covers x y. A remainder without a trailing CloseBracketChar
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame before TypeSize was added. A resumed search starts from it, so it does not
			// stack a second TypeSize binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parentframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			// This one SegmentAtom is mutated by setEnd as the loop runs, and the frame holds a
			// reference to it. The binding therefore shows the end reached when the loop returns.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segVar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.TypeSize, segVar));
			// The increment reassigns exp before calling setEnd, so the segment never includes the
			// cell being tested.
			for (; !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr, segVar.setEnd(exp))
				if ((object)(ans = MatchTerminatorSymbol(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ConditionClosure owner = this;
					int callId = 3;
					object[] callState = new object[] { exp, iseg, parentframe, env, globals };
					// The first success is returned at once and the rest is deferred. Label 3 in
					// call resumes at state[0].cdr from parentframe, and interleave merges those
					// later answers. A success needs a one-element rest, so that resume starts at
					// nil and adds nothing.
					return ans.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, callId, callState));
				}
			// exp is nil here, so this returns the empty stream. It covers a scan in which no
			// position succeeded.
			return MatchTerminatorSymbol(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exp is exactly a one-element list holding CloseBracketChar; it then
		/// returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminatorSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(MarshalAtoms.CloseBracketChar))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Called from case 1470 after the bracket pattern matched. It forces TryDefinitionMatch
		/// and stores the result in a new NativeSize variable through defineVariable. It then
		/// builds a map of Offset, GetCsType of TcharName rather than of Type, and a PercentEquals
		/// pairing SizeConstKey with StringToNumber of NativeSize. The define must run before the
		/// return expression, which looks NativeSize up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ComSymbols.NativeSize, TryDefinitionMatch(env, globals)))).forceAllSolutions();
			// StringToNumber receives the value TryDefinitionMatch produced from the bracket
			// contents.
			return env.lookupVariable(ComSymbols.PercentComStructMap).apply(env.lookupVariable(ComSymbols.Offset).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(ComSymbols.GetCsType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.TcharName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(ComSymbols.PercentEquals).apply(env.lookupVariable(ComSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.SizeConstKey).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(ComSymbols.StringToNumber).apply(env.lookupVariable(ComSymbols.NativeSize).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Repeats the bracket match on the head of Type to get the TypeSize binding, then applies
		/// the StringAtom variable to that segment. For example, brackets enclosing x y give
		/// StringAtom applied to x y. If the match fails, the catch-all clause returns
		/// MarshalAtoms.Code0. FALSE comes back only when both clauses give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryDefinitionMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ComSymbols.Type).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object)(frames = MatchDefinitionString(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the match frame is required here, because the TypeSize lookup below
				// resolves in this extended env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())));
				// TypeSize is appended to nil to form the argument list handed to StringAtom.
				return env.lookupVariable(ComSymbols.StringAtom).apply(env.lookupVariable(ComSymbols.TypeSize).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
				if ((object)(frames = ReturnUnchangedFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())));
					// Value used when the Type head does not match the bracket pattern.
					return MarshalAtoms.Code0;
				}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all clause for TryDefinitionMatch that returns the frame it is given without
		/// looking at expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnUnchangedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Same StringAtom gate as MatchStringPattern, feeding the prefix matcher used by
		/// TryDefinitionMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return MatchDefinitionPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)((object)(exp))).toCharList(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same six-atom prefix check as MatchKeywordPrefix. The two must accept the same strings;
		/// otherwise the test in 1471 and the expansion in 1470 disagree, and TryDefinitionMatch
		/// returns Code0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterTChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterCChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterHChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterAChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.LetterRChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(MarshalAtoms.OpenBracketChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Passes the remainder after OpenBracketChar as both the scan start and the segment
			// start.
			return MatchDefinitionSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds TypeSize the same way MatchSegmentSequence does, but tests each position with
		/// MatchDefinitionEnd and resumes through call label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame without TypeSize, used by the resumed search so it does not add a second
			// TypeSize binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parentframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segVar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.TypeSize, segVar));
			for (; !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr, segVar.setEnd(exp))
				if ((object)(ans = MatchDefinitionEnd(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ConditionClosure owner = this;
					int callId = 2;
					object[] callState = new object[] { exp, iseg, parentframe, env, globals };
					// Label 2 resumes one cell further from parentframe. A success needs a
					// one-element rest, so that resume starts at nil and yields nothing more.
					return ans.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, callId, callState));
				}
			// exp is nil here, so this returns the empty stream.
			return MatchDefinitionEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list holding CloseBracketChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(MarshalAtoms.CloseBracketChar))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Makes sure the import list holds a PercentImport form naming InteropServicesNamespace.
		/// The first clause succeeds when the head of ImportSegmentVar is a SegmentAtom containing
		/// such a form, and returns nil without changes. Otherwise the catch-all clause appends
		/// PercentImport applied to InteropServicesNamespace to ImportSegmentVar, rewraps it with
		/// Segment and stores it. For example, an empty segment, or a head that is not a
		/// SegmentAtom, gets the import appended.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AccumulateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the ImportSegmentVar stream is inspected.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ComSymbols.ImportSegmentVar).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object)(frames = MatchSegmentAtom(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())));
				// Import already present: nil is returned and nothing changes.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				if ((object)(frames = ReturnSuppliedFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())));
					// The catch-all clause adjoined PairFrame.nil, which binds nothing, so
					// ImportSegmentVar here names the same variable read at the top.
					return env.setVariable(ComSymbols.ImportSegmentVar, env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.ImportSegmentVar).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(ComSymbols.PercentImport).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.InteropServicesNamespace).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
				}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all clause for AccumulateRules that returns the frame it receives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSuppliedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Only a SegmentAtom qualifies, and its segmentValue list is searched for the import form;
		/// any other head gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object)exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)((object)(exp)))).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the search with the whole list as both the scan position and the start of the
		/// FirstString segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for an element that is a PercentImport form whose single argument is
		/// InteropServicesNamespace. FirstString is bound to the elements before that form, and
		/// MatchHeadElement binds SecondString to the elements after it. For example, in a, m, b
		/// with m the form, the check at a fails and the check at m succeeds, so FirstString covers
		/// a and SecondString covers b. A list without such a form gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame without FirstString, used by a resumed scan so bindings do not stack.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame parentframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segVar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// segVar is shared and extended by setEnd in the loop, so FirstString ends just before
			// the element being tested.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.FirstString, segVar));
			for (; !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr, segVar.setEnd(exp))
				if ((object)(ans = MatchHeadElement(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ConditionClosure owner = this;
					int callId = 1;
					object[] callState = new object[] { exp, iseg, parentframe, env, globals };
					// The first match is returned at once. Label 1 in call resumes the scan one
					// element further from parentframe, and interleave adds those later matches
					// lazily.
					return ans.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, callId, callState));
				}
			// The loop ended without a match, so exp is nil and this returns the empty stream.
			return MatchHeadElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests the element at the current position. On success, label 0 in call binds
		/// SecondString to the elements after it; a nil position fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = MatchFunctorHead(exp.car, cframe, env, globals);
				ConditionClosure owner = this;
				int callId = 0;
				// state carries exp.cdr, the rest after the tested element, for BindRestSegment.
				// The matched frame arrives later as arg.
				object[] callState = new object[] { exp.cdr, env, globals };
				return value.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, callId, callState));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for label 0: binds the rest of the list after the matched element as
		/// SecondString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestBinding(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The segment runs from exp to nil and so covers every remaining element; with nothing
			// left it is empty.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.SecondString, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Passes exp and ComSymbols.PercentImport to WfeHelper.wfeFunctorCheckExpression. A
		/// non-null result is cast to Compound, and its cdr, the argument list, goes to
		/// MatchSingleFunctorTail; a null result gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComSymbols.PercentImport)) != null)
				return MatchSingleFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for exactly one argument equal to InteropServicesNamespace. No arguments,
		/// several arguments, or another namespace all fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(MarshalAtoms.InteropServicesNamespace))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Callback entry for GenericInternalFunction (labels 0 and 4 to 7, where arg is the value
		/// flowing through flatmap) and for GenericPromise (labels 1 to 3, which read only state).
		/// The layout of state must match the object[] built at the matching call site.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			switch (label)
			{
						// arg is the frame produced by MatchFunctorHead; state holds the rest
						// after the match, then env, then globals.
						case 0: 
				value = BindRestSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

						// Resumes the FirstString scan one element past state[0], starting from
						// the saved parent frame in state[2].
						case 1: 
				value = MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

						// Same resume for the bracket scan used by TryDefinitionMatch.
						case 2: 
				value = MatchDefinitionSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

						// Same resume for the bracket scan used by EvaluateMatchOutcome.
						case 3: 
				value = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

						// Labels 4 to 7 receive env and globals in state and the comparison result
						// as arg.
						case 4: 
				value = FoldConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;

						case 5: 
				value = FoldConditionBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;

						case 6: 
				value = FoldConstantFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;

						case 7: 
				value = FoldFalseBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;

			}
			return value;
		}
		
		/// <summary>
		/// Selects the body apply runs; it is set once by the constructor, and only id 0 has a
		/// body.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Passes the environment to the base ClosureAtom constructor; apply later reads it as env.
		/// </summary>
		public ConditionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(@env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the closure for closureid 0: binds the single argument and evaluates the condition
		/// in env extended with that binding. When binding fails, exp decides the outcome. The
		/// CallXOperator object gives the empty stream and any other SymbolAtom is returned
		/// unchanged. Anything else throws UnknownErrorException carrying exp's text, or a fixed
		/// message when exp is null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ansStream = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lex = null;
			{
				switch (closureid)
				{
									case 0: 
					lex = BindSingleArgument(args, env, globals);
					// adjoin takes the head of lex cast to Frame, layering the TlAtom binding over
					// the closure's environment.
					if ((object)lex != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ansStream = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(lex.getHead()))), globals);
					break;

				}
				// A failed binding means a wrong argument count, so the call is not evaluated and
				// the result depends on exp.
				if((object)lex == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reference comparison: only the CallXOperator object itself selects the empty
					// stream.
					if((object)exp == (object)ComSymbols.CallXOperator)
						ansStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
						if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
							ansStream = exp;
						else
							throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((object)exp == null?"Out of the language":((object)(exp)).ToString());
				}
			}
			return ansStream;
		}
	}
}
