#!/bin/sh
# Starts the site from a copy of the project with a fresh database on ports 18080 and 18081,
# checks its pages with curl, stops it, and ends with "N passed, N failed".
cd "$(dirname "$0")"
TMP=$(mktemp -d)
cp -r start.sh src "$TMP"
rm -f "$TMP/src/App_Data/MyDB.sqlite"
PORT=18080 "$TMP/start.sh" > "$TMP/site.log" 2>&1 &
SITE=$!
B=http://127.0.0.1:18080
PAGE=$TMP/page
PASSED=0
FAILED=0

get() { path=$1; shift; curl -s -i "$@" "$B$path" > "$PAGE"; }
has() { grep -qF -- "$1" "$PAGE" || { echo "  missing: $1"; return 1; }; }
open_databases() { ls -l /proc/$(pgrep -f "applications=/:$TMP/src")/fd | grep -c MyDB.sqlite; }
closes_database() { [ "$(open_databases)" -le "$1" ] || { echo "  MyDB.sqlite left open"; return 1; }; }
count() { [ "$(grep -cF -- "$1" "$PAGE")" = "$2" ] || { echo "  not $2 times: $1"; return 1; }; }
run() {
    if "$1"; then
        echo "ok: $1"; PASSED=$((PASSED + 1))
    else
        echo "FAIL: $1"; FAILED=$((FAILED + 1))
        grep -E '<h1>|<h2|error CS' "$PAGE"
    fi
}

home_page_shows_slides_and_products() {
    get / &&
    count 'style="width:700px;height: 195px"' 2 &&
    has '<span>25</span><a href="/ProductInformation.cshtml/Red%20Shirt" class="view">View</a><a href="/ShopingCart.cshtml/Red%20Shirt/1" class="buy">' &&
    has '<span>40.5</span><a href="/ProductInformation.cshtml/Blue%20Jeans" class="view">View</a><a href="/ShopingCart.cshtml/Blue%20Jeans/2" class="buy">'
}
product_page_shows_product() {
    get /ProductInformation.cshtml/Blue%20Jeans &&
    has '<strong>Blue Jeans</strong>' && has 'Price = 40.5' && has 'Category = Trousers' &&
    has 'Blue denim jeans.' && has '<a href="/ShopingCart.cshtml/Blue%20Jeans" class="buy">'
}
unknown_product_is_404() {
    get /ProductInformation.cshtml/No%20Such && has 'HTTP/1.1 404'
}
buy_adds_to_cart() {
    get /ShopingCart.cshtml/Red%20Shirt/1 && get /ShopingCart.cshtml/Blue%20Jeans/2 &&
    has '<a href="/ProductInformation.cshtml/Red%20Shirt">Red Shirt</a>' &&
    has 'action=remove&amp;item=1"' && has 'action=remove&amp;item=2"' &&
    count '<p>choosed: </p> 1' 2 && has '>40.5</strong>'
}
buying_again_keeps_one_row() {
    get /ShopingCart.cshtml/Red%20Shirt && count 'action=remove&amp;item=1"' 1 && count '<p>choosed: </p>' 2
}
quantity_change_is_stored() {
    open=$(open_databases)
    get /ShopingCart.cshtml -d item=2 -d q=3 && has '<p>choosed: </p> 3' && has '>121.5</strong>' &&
    closes_database $open
}
quantity_not_a_number_changes_nothing() {
    get /ShopingCart.cshtml -d item=2 -d q=abc; get /ShopingCart.cshtml &&
    has '<p>choosed: </p> 3' && has '>121.5</strong>'
}
remove_takes_item_out() {
    get '/ShopingCart.cshtml?action=remove&item=1' &&
    count 'action=remove&amp;item=1"' 0 && has 'action=remove&amp;item=2"'
}

for i in $(seq 60); do
    case $(curl -s -o /dev/null -w '%{http_code}' "$B/") in 000|502) sleep 1;; *) break;; esac
done
for t in home_page_shows_slides_and_products product_page_shows_product unknown_product_is_404 \
    buy_adds_to_cart buying_again_keeps_one_row quantity_change_is_stored \
    quantity_not_a_number_changes_nothing remove_takes_item_out; do
    run $t
done
kill $SITE
wait $SITE
rm -rf "$TMP"
echo "$PASSED passed, $FAILED failed"
[ $FAILED = 0 ]
