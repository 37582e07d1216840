/*
 * Builds one slide holding a text item, an agent item, a countdown item and a logo item, saves it
 * through Options, then checks both the page written for that slide and what Options.Load reads
 * back, including the item order and types.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace EVLEVIO.ScreenSaver.Tests
{
	public class OptionsTests
	{
		[Fact]
		public void SavingWritesEachSlidesPageAndLoadsBack()
		{
			Slide slide = new Slide();
			slide.Name = "Paris";
			TextSlideItem text = new TextSlideItem();
			text.Text = "Bonjour";
			MSAgentSlideItem agent = new MSAgentSlideItem();
			agent.AgentName = AgentName.Merlin;
			agent.PhraseToSpeak = "Let's go";
			CountdownSlideItem countdown = new CountdownSlideItem();
			countdown.Date = new DateTime(2030, 7, 14);
			slide.SlideItems.Add(text);
			slide.SlideItems.Add(agent);
			slide.SlideItems.Add(countdown);
			slide.SlideItems.Add(new EVLEVIOLogoSlideItem());

			Options options = new Options();
			options.ImagesToDownload = 7;
			options.Slides.Add(slide);
			options.Save();

			// Each item is expected to leave its own mark in the saved page: the text followed by
			// " - ", the agent's load and speak calls, the countdown date in month/day/year form
			// and the logo's image file.
			string page = File.ReadAllText(slide.HtmlFilename);
			Assert.Contains("<title>Paris</title>", page);
			Assert.Contains("Bonjour - ", page);
			Assert.Contains("Characters.Load(\"Merlin\"", page);
			Assert.Contains("Speak(\"Let's go\")", page);
			Assert.Contains("07/14/2030", page);
			Assert.Contains("EVLEVIOLogo.GIF", page);

			Options loaded = Options.Load();
			Assert.Equal(7, loaded.ImagesToDownload);
			Assert.Equal("Paris", Assert.Single(loaded.Slides.Cast<Slide>()).Name);
			SlideItemCollection items = loaded.Slides[0].SlideItems;
			Assert.Equal("Bonjour", ((TextSlideItem)items[0]).Text);
			Assert.Equal(AgentName.Merlin, ((MSAgentSlideItem)items[1]).AgentName);
			Assert.Equal(new DateTime(2030, 7, 14), ((CountdownSlideItem)items[2]).Date);
			Assert.IsType<EVLEVIOLogoSlideItem>(items[3]);
		}
	}
}
