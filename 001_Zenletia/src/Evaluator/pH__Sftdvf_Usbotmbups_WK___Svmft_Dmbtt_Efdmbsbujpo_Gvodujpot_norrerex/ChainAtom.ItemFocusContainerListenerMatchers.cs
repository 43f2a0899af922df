/*
 * Pattern matchers for a stream-based rule evaluator. Each method tests one s-expression shape and
 * returns either the incoming frame itself, which is a Flowable, or KStream.theEmptyStream when
 * the shape does not fit. Path matchers check the functor (DotToken or IdToken) and hand the
 * argument list to an Args matcher. Args matchers match the first argument one level down and
 * flatmap each frame from that match into a GenericInternalFunction holding the remaining
 * arguments, env and globals. Name matchers accept only a one-element list equal to an
 * AppletStrings constant, and these methods read no fields.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
public partial class ChainAtom : ClosureAtom
{
	/// <summary>
	/// Accepts an IdToken form whose argument list is exactly the JavaPackage constant, returning
	/// cframe on success.
	/// </summary>
	public Flowable MatchJavaIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The assignment replaces exp with the checked form, so the cast below is applied to that
		// result; a null result means the functor did not match.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
		{
			// Only the argument list after the functor is passed on.
			return MatchJavaIdentifierArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			// A failed match is signalled by the shared empty stream, not by null, so callers can
			// flatmap it without a null check.
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Requires a proper one-element list: for (X), exp is not nil, exp.cdr is nil, and X must be
	/// equalp to JavaPackage; for nil or (X Y) the result is empty.
	/// </summary>
	public Flowable MatchJavaIdentifierArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The && order matters, because exp.car is read only after exp is known not to be nil.
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.JavaPackage))
		{
			// A success adds no bindings and passes the frame through unchanged.
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Entry point for the item-listener chain, which nests ListenerPath, then EventPath, then
	/// AwtPath, then JavaPath through the first argument of each dot form.
	/// </summary>
	public Flowable MatchItemListenerPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
		{
			return MatchItemListenerPathArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// An empty argument list fails. Otherwise the first argument must be an event path, and each
	/// frame it yields is flatmapped with the rest of the list.
	/// </summary>
	public Flowable MatchItemListenerPathArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			// The GenericInternalFunction is given this object, a numeric selector and exp.cdr
			// with env and globals, so the remaining arguments are handled once per frame produced
			// by MatchItemEventPath.
			return MatchItemEventPath(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 88, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Succeeds only for a single-element list equal to ItemListenerName; an empty list or a longer
	/// list gives the empty stream.
	/// </summary>
	public Flowable MatchItemListenerName(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.ItemListenerName))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Matches a dot form at the event level of the item chain and delegates its arguments.
	/// </summary>
	public Flowable MatchItemEventPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
		{
			return MatchItemEventPathArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// The first argument is matched as an AWT path, and each resulting frame carries the rest of
	/// the arguments into the continuation.
	/// </summary>
	public Flowable MatchItemEventPathArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchItemAwtPath(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 87, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// A single-element check against EventKeyword, following the same nil, length and equalp rules
	/// as the other name matchers.
	/// </summary>
	public Flowable MatchItemEventName(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.EventKeyword))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Matches a dot form at the AWT level of the item chain.
	/// </summary>
	public Flowable MatchItemAwtPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
		{
			return MatchItemAwtPathArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// The first argument must satisfy MatchItemJavaPath; an empty list fails before any sub-match
	/// runs.
	/// </summary>
	public Flowable MatchItemAwtPathArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchItemJavaPath(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 86, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Succeeds only for exactly one element that is equalp to AwtPackage.
	/// </summary>
	public Flowable MatchItemAwtName(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.AwtPackage))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The innermost level of the item chain uses IdToken rather than DotToken.
	/// </summary>
	public Flowable MatchItemJavaPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Unlike the dot levels, this goes straight to the name check, because the id form has no
		// nested path.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
		{
			return MatchItemJavaName(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// The same test as MatchJavaIdentifierArgs: one element equal to JavaPackage.
	/// </summary>
	public Flowable MatchItemJavaName(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.JavaPackage))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Entry point for the focus-listener chain, with the same layering as the item chain and
	/// different name constants.
	/// </summary>
	public Flowable MatchFocusListenerPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
		{
			return MatchFocusListenerPathArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Matches the first argument as a focus event path and flatmaps the remaining arguments per
	/// frame.
	/// </summary>
	public Flowable MatchFocusListenerPathArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchFocusEventPath(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 85, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Succeeds only for a one-element list equal to FocusListenerName.
	/// </summary>
	public Flowable MatchFocusListenerName(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.FocusListenerName))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Matches a dot form at the event level of the focus chain.
	/// </summary>
	public Flowable MatchFocusEventPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
		{
			return MatchFocusEventPathArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// A nil argument list yields the empty stream. Otherwise the first argument is matched as an
	/// AWT path.
	/// </summary>
	public Flowable MatchFocusEventPathArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchFocusAwtPath(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 84, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Matches a dot form at the AWT level of the focus chain.
	/// </summary>
	public Flowable MatchFocusAwtPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
		{
			return MatchFocusAwtPathArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// The first argument must match MatchFocusJavaPath, and the rest go to the continuation for
	/// each frame.
	/// </summary>
	public Flowable MatchFocusAwtPathArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchFocusJavaPath(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 83, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// The innermost focus level, which is an IdToken form checked directly by name.
	/// </summary>
	public Flowable MatchFocusJavaPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
		{
			return MatchFocusJavaName(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Succeeds only for one element equal to JavaPackage, and fails on nil or on extra elements.
	/// </summary>
	public Flowable MatchFocusJavaName(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.JavaPackage))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Entry point for the container-listener chain.
	/// </summary>
	public Flowable MatchContainerListenerPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
		{
			return MatchContainerListenerPathArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Matches the first argument as a container event path and flatmaps the remaining arguments
	/// per frame.
	/// </summary>
	public Flowable MatchContainerListenerPathArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchContainerEventPath(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 82, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Succeeds only for a one-element list equal to ContainerListenerName.
	/// </summary>
	public Flowable MatchContainerListenerName(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.ContainerListenerName))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Matches a dot form at the event level of the container chain.
	/// </summary>
	public Flowable MatchContainerEventPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
		{
			return MatchContainerEventPathArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// An empty list fails. Otherwise the first argument is matched by MatchContainerAwtPath.
	/// </summary>
	public Flowable MatchContainerEventPathArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchContainerAwtPath(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 81, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Matches a dot form at the AWT level of the container chain.
	/// </summary>
	public Flowable MatchContainerAwtPath(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
		{
			return MatchContainerAwtPathArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// This level matches its first argument with ResolveHeadForm instead of a Java-path matcher
	/// like the other two chains.
	/// </summary>
	public Flowable MatchContainerAwtPathArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			// As elsewhere, a failed ResolveHeadForm produces no frames, so the continuation
			// holding exp.cdr never runs.
			return ResolveHeadForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 80, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}

	}
}
}
