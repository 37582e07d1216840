<div id="CDNUM" style="font-family: Arial; font-size: 32pt; color: white;"></div>
<script language="JavaScript">
var CDNUMdays = Math.ceil((new Date("TRIPDATE") - new Date()) / 86400000);
CDNUM.innerHTML = Math.max(CDNUMdays, 0) + " days to go!";
</script>
