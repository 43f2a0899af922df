/*
 * Matches parsed s-expressions against fixed nested shapes and reports each result as a stream of
 * frames. A successful leaf test returns the incoming cframe unchanged, and a mismatch returns
 * KStream.theEmptyStream, so these tests add no bindings of their own. Methods come in pairs. An
 * outer matcher calls WfeHelper.wfeFunctorCheckExpression with DotToken or IdToken and, on a
 * non-null result, passes that result's cdr to its Args partner. A branching Args method matches
 * the first element with the next outer matcher and flatmaps the frames it yields into a
 * GenericInternalFunction holding the rest of the list. The remaining Args and Name methods end a
 * descent by accepting only a one-element list that is equalp to one AppletStrings constant.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex {
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
	public partial class ChainAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Succeeds only for a proper one-element list whose element is equalp to
		/// AppletStrings.AwtPackage. The list (AwtPackage) yields cframe; nil, a two-element list
		/// or any other single element yields the empty stream. Because &amp;&amp; short-circuits,
		/// cdr and car are read only after exp is known not to be Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingAwtName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.AwtPackage) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts any Sexp, not only compounds. wfeFunctorCheckExpression with IdToken either
		/// returns null, which gives the empty stream, or a value that is stored back into exp and
		/// cast to Compound. The cdr of that value, everything after its first element, must then
		/// pass MatchLeadingJavaIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingJavaId( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Assigning inside the condition replaces the parameter with the checked form. The cast
		// that follows relies on any non-null return being a Compound; another type would raise
		// InvalidCastException.
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.IdToken )) != null )
				return MatchLeadingJavaIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Closes the leading Id match: the argument list must hold exactly one element, and it
		/// must be equalp to AppletStrings.JavaPackage. For example, (JavaPackage) yields cframe,
		/// while (JavaPackage JavaPackage) fails because its cdr is not nil, and an empty list
		/// fails at the first test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingJavaIdArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.JavaPackage ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point of the Focus chain. It requires a DotToken form and hands that form's
		/// argument list to MatchFocusAdapterTypeArgs. Any other shape, including a form headed by
		/// IdToken, yields the empty stream and never reaches the deeper levels.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusAdapterType( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken )) != null )
				return MatchFocusAdapterTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument must match
		/// MatchFocusEventPackage. Only the frames that match produces are fed by flatmap into the
		/// function object, which holds the remaining arguments exp.cdr together with env and
		/// globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusAdapterTypeArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The nil test must come first: car and cdr are taken from exp only on the branch where
		// the list is known to have at least one element.
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return MatchFocusEventPackage(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// One-element test against AppletStrings.FocusAdapterName, using the same shape rule as
		/// every other Name check in this file. A trailing extra element, an empty list or a
		/// different symbol each yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusAdapterName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.FocusAdapterName ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second Dot level of the Focus chain, reached with the first element of the list seen by
		/// MatchFocusAdapterTypeArgs. A form without the DotToken check passing ends this branch
		/// with no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusEventPackage( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken )) != null )
				return MatchFocusEventPackageArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument with MatchFocusAwtPackage and continues on exp.cdr through
		/// flatmap. It passes 32 where the level above passed 33; across the file each branching
		/// Args level passes its own number, counting down from 33 to 25.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusEventPackageArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return MatchFocusAwtPackage(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only the list (EventKeyword), compared with equalp. The same check, against the
		/// same constant, recurs as MatchContainerEventName and MatchComponentEventName, so
		/// changing the constant affects all three chains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusEventName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.EventKeyword ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Third Dot level of the Focus chain. Like the other outer matchers, it passes the cdr of
		/// the checked form to its Args partner, dropping that form's first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusAwtPackage( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken )) != null )
				return MatchFocusAwtPackageArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Here the first argument must be an IdToken form, checked by MatchFocusJavaId rather than
		/// by another DotToken check. The rest of the list goes on with the number 31.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusAwtPackageArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return MatchFocusJavaId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-element AwtPackage test as MatchLeadingAwtName and MatchContainerAwtName: the
		/// list (AwtPackage) gives cframe, and anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusAwtName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.AwtPackage ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Deepest level of the Focus chain, and the only one in it that checks IdToken rather than
		/// DotToken. A matching form's arguments go to MatchFocusJavaIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusJavaId( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.IdToken )) != null )
				return MatchFocusJavaIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Bottom of the Focus descent: the innermost Id form must carry exactly (JavaPackage).
		/// Because this test returns the cframe it was given, a frame flowing back up from here is
		/// the same frame that arrived at this level.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFocusJavaIdArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.JavaPackage ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point of the Container chain, with the same shape as the Focus chain. Each level
		/// calls its own Container-named successor, so editing one chain leaves the others
		/// untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerAdapterType( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken )) != null )
				return MatchContainerAdapterTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must match MatchContainerEventPackage; flatmap then continues on
		/// exp.cdr with the number 30. An empty list fails before any nested matching is tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerAdapterTypeArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return MatchContainerEventPackage(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only the one-element list (ContainerAdapterName) under equalp. This is the
		/// Container counterpart of MatchFocusAdapterName and MatchComponentAdapterName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerAdapterName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.ContainerAdapterName ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second Dot level of the Container chain. The cast to Compound after the check depends on
		/// wfeFunctorCheckExpression returning a Compound whenever it returns non-null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerEventPackage( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken )) != null )
				return MatchContainerEventPackageArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Descends one more level through MatchContainerAwtPackage on the first element. The
		/// remaining elements go on through flatmap with the number 29.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerEventPackageArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return MatchContainerAwtPackage(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// EventKeyword test for the Container chain. The list (EventKeyword) yields cframe; nil or
		/// a longer list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerEventName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.EventKeyword ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Third Dot level of the Container chain; its argument list is handed to
		/// MatchContainerAwtPackageArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerAwtPackage( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken )) != null )
				return MatchContainerAwtPackageArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must be an IdToken form, checked by MatchContainerJavaId; the rest
		/// continues with the number 28. A failing first argument leaves flatmap no frames to carry
		/// forward.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerAwtPackageArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return MatchContainerJavaId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// One-element AwtPackage test. It is identical in body to the Focus and leading versions,
		/// so all of them accept the same input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerAwtName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.AwtPackage ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Deepest level of the Container chain, checked with IdToken. The form's arguments are
		/// passed as a Compound to MatchContainerJavaIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerJavaId( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.IdToken )) != null )
				return MatchContainerJavaIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Bottom of the Container descent. Success requires the innermost argument list to be
		/// exactly (JavaPackage); otherwise the whole chain above yields no frames for this input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainerJavaIdArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.JavaPackage ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point of the Component chain. As at the other entry points, only a form passing
		/// the DotToken check moves on, to MatchComponentAdapterTypeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentAdapterType( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken )) != null )
				return MatchComponentAdapterTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must match MatchComponentEventPackage; flatmap continues on exp.cdr
		/// with the number 27. All four stream operands, namely the frame, the rest list, env and
		/// globals, come from this call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentAdapterTypeArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return MatchComponentEventPackage(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only (ComponentAdapterName) under equalp; any other element or list length
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentAdapterName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.ComponentAdapterName ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second Dot level of the Component chain; its argument list goes to
		/// MatchComponentEventPackageArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentEventPackage( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken )) != null )
				return MatchComponentEventPackageArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element is matched by MatchComponentAwtPackage; the rest continues with the
		/// number 26.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentEventPackageArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return MatchComponentAwtPackage(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// EventKeyword test for the Component chain, identical in body to its Focus and Container
		/// counterparts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentEventName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.EventKeyword ) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Third Dot level of the Component chain. A non-null check result has its cdr passed on as
		/// the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentAwtPackage( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken )) != null )
				return MatchComponentAwtPackageArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Unlike the Focus and Container chains, this level hands its first element to
		/// DispatchFormArgs1, not to an IdToken matcher. Whatever shape that method accepts decides
		/// this level. The rest of the list still flows through flatmap with the number 25, the
		/// lowest in the file.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentAwtPackageArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return DispatchFormArgs1(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
