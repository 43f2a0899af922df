/*
 * Defines a matcher registered under VjExpression that accepts an expression only when
 * AMHelper.isType reports it has the VjStatementExpression type. A success yields the empty
 * PairFrame and adds no bindings, while a failure yields the empty stream.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
	
	
	using SexpResult = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using Property = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property;
	
	/// <summary>Matches an expression whose type is a statement expression.</summary>
	public class TypeCheckMatch : Property
	{
	    /// <summary>
	    /// Tags the type as VjExpression and defines that symbol in the environment as this object,
	    /// so the matcher can be found by that name.
	    /// </summary>
	    public TypeCheckMatch(Environment e, Globals g):base()
	    {
	        this.env = e;
	        this.globals = g;
	        this.type = TranslatorSymbols.VjExpression;
	        this.env.defineVariable(TranslatorSymbols.VjExpression, this);
	    }

	    // Overload match for environment and globals.
	    public override SexpResult smatch(Sexp exp, Environment env, Globals globals)
	    {
	        SexpResult resultado = null;
	        Frame frm = PairFrame.nil;
	        // The type test runs before any frame is returned, and a false answer ends the match
	        // with no results.
	        if (!AMHelper.isType(TranslatorSymbols.VjStatementExpression, exp, env, globals))
	            return KStream.theEmptyStream;
	        // The empty frame itself serves as the single successful result, since this matcher
	        // binds nothing.
	        resultado = frm;
	        return resultado;
	    }
	}// end class TypeCheckMatch
}
