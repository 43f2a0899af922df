/*
 * Rewrites an argument list by pattern matching. apply uses closureid to pick one of four rules.
 * The rule matches the arguments into a stream of Frames that bind HeadSymbol,
 * MappedAttributesSymbol and RestSymbol, and builds a new call to the function bound to
 * SelectPropertyAttributesSymbol from those bindings. Each rule is a chain of methods in which one
 * matcher hands the rest of a list to the next. Where a step must run per frame or later, it is
 * wrapped in a GenericInternalFunction or GenericPromise whose integer label comes back through
 * call. Rules 2 and 0 accept either of two keyword forms by interleaving the first alternative
 * with a deferred second one.
 */
using Sexp=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Frame=Zenletia.Kablok.Runtime.evaluator.environments.Frame;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	/// <summary>
	/// Each instance carries one rule, chosen by closureid, and the Environment passed to the base
	/// class. That environment, read as env, is what every matched frame is adjoined to before a
	/// result is built. All intermediate results are Flowable: a matcher returns the Frame itself
	/// on success and KStream.theEmptyStream on failure, so callers detect failure by comparing
	/// against that single empty-stream object.
	/// </summary>
	public class QueryClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry of rule 3. It accepts only an argument list of exactly one element. For example,
		/// (s) goes on to ResolveSegmentOne with s, while () or (s t) yield the empty stream. The
		/// result is the frame holding HeadSymbol and RestSymbol, or the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Matching starts from PairFrame.nil, so the resulting frame holds only the bindings
			// this rule adds.
			Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return ResolveSegmentOne(exp.car,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 3 requires its single argument to be a SegmentAtom, whose segmentValue list is then
		/// split by BindFirstSegment. Any other Sexp, such as a plain symbol, fails with the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentOne(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
				return BindFirstSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds HeadSymbol to the first element of the segment and passes the remaining list on to
		/// become RestSymbol. An empty segment fails, so rule 3 needs at least one element. For the
		/// segment (a b c) the frame gets Head bound to a and Rest over (b c); for (a) Rest wraps
		/// nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// addBinding returns the extended frame, which replaces cframe. The element is
				// stored as it is, only cast to Flowable, and is not evaluated here.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.HeadSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now points at the tail and is passed twice, filling both the exp and iseg
			// parameters.
			return BindSegmentTailOne(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Closes rule 3 by binding RestSymbol to a new SegmentAtom over the tail, with nil as its
		/// second argument, so the tail keeps segment form when the result is built. The frame
		/// produced by the assignment is the return value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTailOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Result builder for rule 3, run on an environment that already has the matched frame
		/// adjoined. It looks up Head and Rest there, joins Head by consFunc onto Rest appended
		/// with nil, and applies the SegmentSymbol function to that. It also applies SegmentSymbol
		/// to nil, joins both results by consFunc into a two-element list, and hands that list to
		/// the SelectPropertyAttributesSymbol function. Every apply here passes null as exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeJoinStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.HeadSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolAtoms.RestSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}

		/// <summary>
		/// Entry of rule 2. The first argument, whatever its shape, is bound to
		/// MappedAttributesSymbol, and the list must then have exactly one more element. For (m s)
		/// matching continues with s, while (), (m) or (m s t) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTwoClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MappedAttributesSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the first element is consumed, the cdr test requires exactly one remaining
			// argument.
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return ResolveSegmentTwo(exp.car,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second argument of rule 2 must be a SegmentAtom; otherwise the match fails with the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentTwo(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
				return FlatmapRestTwo2(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first element of the segment against both accepted keyword forms. It then
		/// runs BindSegmentAll on each resulting frame through label 11, which binds the remaining
		/// elements as RestSymbol. An empty segment fails. For the segment (k x y), k is matched
		/// and Rest covers (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRestTwo2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// seqstr carries at most one frame per alternative that matched, since every
				// matcher below returns either its frame or the empty stream.
				var seqstr=InterleaveWithPromise(exp.car,cframe,env,globals);
				// The state array holds the segment tail, env and globals, which call reads back
				// as state[0], state[1] and state[2]; the matched frame arrives as call's
				// argument.
				return seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{exp.cdr,env,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation for label 11. It binds RestSymbol to the rest of the segment on the frame
		/// that the keyword match produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindSegmentTailAll(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds RestSymbol to a SegmentAtom over exp for rule 2 and returns the extended frame as
		/// the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTailAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Tries the DotSymbol form that ends in NoKeyword first, and joins its results by
		/// interleave with a GenericPromise under label 10. That promise runs the form ending in
		/// DefaultKeyword through ForwardExpression. The promise is handed over rather than
		/// computed here, and it is given the frame as it was on entry, so both alternatives start
		/// from the same bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// old captures the incoming frame for the deferred alternative.
			var old=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a1str=null;
			a1str=MatchFunctorThenRestC(exp,cframe,env,globals);
			return a1str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new object[]{exp,old,env,globals}));
		}

		/// <summary>
		/// Promise target for label 10. It only forwards the saved expression and frame to
		/// MatchFunctorThenRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardExpression(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return MatchFunctorThenRest(exp,cframe,env,globals);
		}

		/// <summary>
		/// Deferred alternative of rule 2. The element must pass
		/// WfeHelper.wfeFunctorCheckExpression for DotSymbol, and a null result means no match. On
		/// success the returned expression is treated as a Compound, and its cdr is matched by
		/// ExpandRestFlatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRest(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// exp is overwritten with the checked result, so the cast below applies to what
			// WfeHelper returned rather than to the original element.
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol))!=null)) {
				return ExpandRestFlatmap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least one argument. The first must pass the IdDeclSymbol check with
		/// ShowInToolboxAttributeName, through MatchFunctorThenRestB. The remaining arguments are
		/// then checked by MatchSymbolOneA through label 9 on each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				var seqstr=MatchFunctorThenRestB(exp.car,cframe,env,globals);
				return seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 9 target. It succeeds only when exactly one element remains and it is equal by
		/// equalp to DefaultKeyword, returning the frame unchanged; a missing or extra element
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.DefaultKeyword))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks the IdDeclSymbol form and hands its remaining elements to MatchSymbolOneB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRestB(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.IdDeclSymbol))!=null)) {
				return MatchSymbolOneB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds with the frame unchanged only for a single element equal to
		/// ShowInToolboxAttributeName, and adds no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.ShowInToolboxAttributeName))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First alternative of rule 2. It has the same shape as MatchFunctorThenRest but continues
		/// into FlatmapRestThree, whose final check expects NoKeyword instead of DefaultKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRestC(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol))!=null)) {
				return FlatmapRestThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the IdDeclSymbol form on the first element through MatchFunctorThenRestD, then
		/// applies label 8 to the rest. A list of the id form followed by NoKeyword succeeds; the
		/// id form alone, or with an extra element, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRestThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				var seqstr=MatchFunctorThenRestD(exp.car,cframe,env,globals);
				return seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 8 target. It requires exactly one remaining element, equal to NoKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.NoKeyword))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// IdDeclSymbol check for the first alternative of rule 2, continuing into MatchSymbolOneD.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRestD(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.IdDeclSymbol))!=null)) {
				return MatchSymbolOneD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The IdDeclSymbol form's only element must equal ShowInToolboxAttributeName. Rules 2 and
		/// 1 match this name, while rule 0 matches BindableAttributeName instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.ShowInToolboxAttributeName))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result builder for rule 2, run with the matched frame adjoined. It applies the
		/// IdMarkerSymbol function to (FalseKeyword), and the AttributeMarkerSymbol function to
		/// ToolboxItemName joined with that marker. It appends MappedAttributes to a one-element
		/// list of that attribute and wraps the list with the SegmentSymbol function. That segment
		/// and Rest become the two arguments of the SelectPropertyAttributesSymbol function, so a
		/// matched NoKeyword or DefaultKeyword comes out as FalseKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.ToolboxItemName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.FalseKeyword.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolAtoms.RestSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}

		/// <summary>
		/// Entry of rule 1, shaped like ResolveTwoClauses. It binds the first argument to
		/// MappedAttributesSymbol and then requires exactly one more argument, which goes to
		/// ResolveSegmentThree.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MappedAttributesSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return ResolveSegmentThree(exp.car,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second argument of rule 1 must be a SegmentAtom, whose list goes to FlatmapRestTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentThree(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
				return FlatmapRestTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 1 has only one accepted form, so unlike rules 2 and 0 there is no interleave. The
		/// first element is matched by MatchFunctorThenRestE, and label 6 binds the remaining
		/// elements as RestSymbol on each frame. An empty segment fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRestTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				var seqstr=MatchFunctorThenRestE(exp.car,cframe,env,globals);
				return seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 6 target, forwarding the tail to BindSegmentTailTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentWithTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindSegmentTailTwo(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds RestSymbol to a SegmentAtom over the tail for rule 1 and returns the extended
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTailTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// DotSymbol check for rule 1, continuing into FlatmapRestFour with the checked
		/// expression's cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRestE(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol))!=null)) {
				return FlatmapRestFour(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first element must pass the IdDeclSymbol check with ShowInToolboxAttributeName.
		/// Label 5 then checks that only YesKeyword follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRestFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				var seqstr=MatchFunctorThenRestF(exp.car,cframe,env,globals);
				return seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 5 target. It requires exactly one remaining element, equal to YesKeyword, the only
		/// keyword rule 1 accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.YesKeyword))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// IdDeclSymbol check for rule 1, continuing into MatchSymbolOneF.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRestF(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.IdDeclSymbol))!=null)) {
				return MatchSymbolOneF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a single element equal to ShowInToolboxAttributeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.ShowInToolboxAttributeName))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result builder for rule 1. It has the same structure as BuildJoinQuery and differs only
		/// in passing TrueKeyword to the IdMarkerSymbol function, so a matched YesKeyword comes out
		/// as TrueKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQueryAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.ToolboxItemName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.TrueKeyword.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolAtoms.RestSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}

		/// <summary>
		/// Entry of rule 0, shaped like ResolveTwoClauses. It binds the first argument to
		/// MappedAttributesSymbol and then requires exactly one more argument, which goes to
		/// ResolveSegmentFour.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoSegmentsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MappedAttributesSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return ResolveSegmentFour(exp.car,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second argument of rule 0 must be a SegmentAtom; any other Sexp fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentFour(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
				return FlatmapRestFive(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first segment element against the two alternatives of rule 0 via
		/// InterleaveWithPromiseAlt. Label 3 then binds the remaining elements as RestSymbol on
		/// each frame. An empty segment fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRestFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				var seqstr=InterleaveWithPromiseAlt(exp.car,cframe,env,globals);
				return seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 3 target, forwarding the tail to BindSegmentTailThree.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentWithTailAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindSegmentTailThree(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds RestSymbol to a SegmentAtom over the tail for rule 0 and returns the extended
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTailThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Rule 0 counterpart of InterleaveWithPromise. The NoKeyword form on BindableAttributeName
		/// is tried first, and the DefaultKeyword form is deferred behind a GenericPromise under
		/// label 2, starting from the same incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromiseAlt(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			var old=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a1str=null;
			a1str=MatchFunctorThenRestI(exp,cframe,env,globals);
			return a1str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,new object[]{exp,old,env,globals}));
		}

		/// <summary>
		/// Promise target for label 2, forwarding the saved expression and frame to
		/// MatchFunctorThenRestG.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardExpressionAlt(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return MatchFunctorThenRestG(exp,cframe,env,globals);
		}

		/// <summary>
		/// Deferred alternative of rule 0: the DotSymbol check, then FlatmapRestSix on the checked
		/// expression's cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRestG(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol))!=null)) {
				return FlatmapRestSix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first element must be the IdDeclSymbol form on BindableAttributeName. Label 1 then
		/// requires DefaultKeyword as the only remaining element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRestSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				var seqstr=MatchFunctorThenRestH(exp.car,cframe,env,globals);
				return seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 1 target. It requires one remaining element, equal to DefaultKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneG(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.DefaultKeyword))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// IdDeclSymbol check continuing into MatchSymbolOneH.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRestH(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.IdDeclSymbol))!=null)) {
				return MatchSymbolOneH(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a single element equal to BindableAttributeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneH(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.BindableAttributeName))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First alternative of rule 0: the DotSymbol check, then FlatmapRestSeven.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRestI(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol))!=null)) {
				return FlatmapRestSeven(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The IdDeclSymbol form on BindableAttributeName comes first, and label 0 then requires
		/// NoKeyword as the only remaining element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRestSeven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				var seqstr=MatchFunctorThenRestJ(exp.car,cframe,env,globals);
				return seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 0 target. It requires one remaining element, equal to NoKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneJ(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.NoKeyword))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRestJ(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.IdDeclSymbol))!=null)) {
				return MatchSymbolOneI(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a single element equal to BindableAttributeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOneI(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&exp.car.equalp(AnalysisConstants.BindableAttributeName))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result builder for rule 0. It has the same structure as BuildJoinQuery but uses
		/// BindableName in place of ToolboxItemName, with FalseKeyword as the marker, so either
		/// accepted keyword comes out as FalseKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQueryAltTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.BindableName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.FalseKeyword.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolAtoms.RestSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}

		/// <summary>
		/// Dispatcher for the continuations created above: label selects the method, and state
		/// holds what was captured when the continuation was built. Labels 0, 1, 3, 5, 6, 8, 9 and
		/// 11 continue a match from state {tail, env, globals} with the frame taken from arg.
		/// Labels 2 and 10 run a deferred alternative entirely from state {exp, frame, env,
		/// globals}. Labels 4, 7, 12 and 13 build the result for rules 0, 1, 2 and 3 from state
		/// {globals}. A label outside 0 to 13 leaves the result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result__=null;
			switch(label){
			case 0:
				__result__=MatchSymbolOneJ(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 1:
				__result__=MatchSymbolOneG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 2:
				__result__=ForwardExpressionAlt(((Sexp)state[0]),((Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				break;
			case 3:
				__result__=BindSegmentWithTailAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 4:
				// The head of arg is cast to Frame and adjoined to this closure's env. The new
				// environment passes through the static InternalFunction.addjoinresult, which all
				// closures share, and is read back immediately by the next line.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
				__result__=BuildJoinQueryAltTwo(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 5:
				__result__=MatchSymbolOneE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 6:
				__result__=BindSegmentWithTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 7:
				// Same adjoin step as label 4, feeding the builder for rule 1.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
				__result__=BuildJoinQueryAlt(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 8:
				__result__=MatchSymbolOneC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 9:
				__result__=MatchSymbolOneA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 10:
				__result__=ForwardExpression(((Sexp)state[0]),((Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				break;
			case 11:
				__result__=BindSegmentAll(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 12:
				// Same adjoin step, feeding the builder for rule 2.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
				__result__=BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 13:
				// Same adjoin step, feeding the builder for rule 3.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
				__result__=ComposeJoinStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			}
			return __result__;
		}

		/// <summary>
		/// Rule selector, set once by the constructor; apply handles the values 0 to 3.
		/// </summary>
		int closureid=0;
		/// <summary>
		/// env goes to the ClosureAtom base and becomes the environment that every matched frame is
		/// later adjoined to.
		/// </summary>
		public QueryClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
			closureid=cid;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args. exp acts both as a mode flag and as a
		/// fallback. When exp is CallXOperatorSymbol, every matching frame is turned into a result
		/// by flatmap; otherwise only the head of the match stream is adjoined and rebuilt. For
		/// example, with rule 2, args (m s), and a first element of s that matches, a call with any
		/// other operator returns one BuildJoinQuery result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result__=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqstr=null;
			switch(closureid){
			case 3:
				seqstr=ResolveSingleClause(args,env,globals);
				// The else on the next line belongs to the inner if. A non-empty match therefore
				// uses getHead directly when exp is not CallXOperatorSymbol, and flatmaps through
				// label 13 when it is.
				if((seqstr!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) if((exp!=SymbolAtoms.CallXOperatorSymbol)) __result__=ComposeJoinStream(env.adjoin(((Frame)seqstr.getHead())),globals);
				else __result__=seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{globals}));
				break;
			case 2:
				seqstr=ResolveTwoClauses(args,env,globals);
				// Same split as rule 3: BuildJoinQuery on the first frame, or every frame through
				// label 12.
				if((seqstr!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) if((exp!=SymbolAtoms.CallXOperatorSymbol)) __result__=BuildJoinQuery(env.adjoin(((Frame)seqstr.getHead())),globals);
				else __result__=seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[]{globals}));
				break;
			case 1:
				seqstr=BindTwoSegments(args,env,globals);
				// Same split: BuildJoinQueryAlt on the first frame, or every frame through label
				// 7.
				if((seqstr!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) if((exp!=SymbolAtoms.CallXOperatorSymbol)) __result__=BuildJoinQueryAlt(env.adjoin(((Frame)seqstr.getHead())),globals);
				else __result__=seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{globals}));
				break;
			case 0:
				seqstr=BindTwoSegmentsAlt(args,env,globals);
				// Same split: BuildJoinQueryAltTwo on the first frame, or every frame through
				// label 4.
				if((seqstr!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) if((exp!=SymbolAtoms.CallXOperatorSymbol)) __result__=BuildJoinQueryAltTwo(env.adjoin(((Frame)seqstr.getHead())),globals);
				else __result__=seqstr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{globals}));
				break;
			}
			// This step acts only on a failed match, and here too each else binds to the nearest
			// if. CallXOperatorSymbol gives the empty stream, and any other SymbolAtom is returned
			// unchanged as the result. Anything else, including null, raises UnknownErrorException
			// carrying exp's text, or "Out of the language" when exp is null.
			if((seqstr==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) if((exp==SymbolAtoms.CallXOperatorSymbol)) __result__=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) __result__=exp;
			else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp==null?"Out of the language":exp.ToString()));
			return __result__;
		}
	}
}
